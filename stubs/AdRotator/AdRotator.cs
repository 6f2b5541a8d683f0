// Stand-in for the AdRotator component that the Amazon adverts add beside theirs; it has nothing
// to do here.
using UnityEngine;

[StandIn]
public class AdRotator : MonoBehaviour
{
}
