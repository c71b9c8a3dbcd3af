using UnityEngine;

namespace tk2dRuntime {
	/// <summary>
	/// This interface is implemented by objects, which may force
	/// the sprite collection to be rebuilt. Override this if you are writing a new
	/// class that utilizes tk2dSpriteCollectionData.
	/// </summary>
	public interface ISpriteCollectionForceBuild {
		/// <summary>
		/// Indicates whether the supplied tk2dSpriteCollectionData is used by 
		/// this component.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		/// <summary>
		/// Forces this object to rebuild; it takes no collection argument, unlike
		/// UsesSpriteCollection.
		/// </summary>
		void ForceBuild();
	}
}
