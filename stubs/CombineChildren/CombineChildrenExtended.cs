// Stand-in for the mesh-combining script that ground template prefabs may carry. Meshes are
// missing art, so there is nothing to combine.
using UnityEngine;

public class CombineChildrenExtended : MonoBehaviour
{
	public void Combine()
	{
	}
}
