/*
 * Names whether a reported button event is a press or a release.
 */
namespace SolreTec.Common.Device
{
    public enum EButtonMode
    {
        None,
        Down,
        Up,
    }
}
