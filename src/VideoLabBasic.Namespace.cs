// Named by `using VideoLabBasic;` in VideoLab/ASFPlayer.cs and VideoLab/BaseCommonLogger.cs; it holds
// no type.
namespace Ixvotix.VideoLabBasic
{
}
