// Stand-in for the ootii message dispatcher library: the character select screen imports its
// namespace but uses none of its types.
namespace com.ootii.Messages
{
}
