/*
 * The device-neutral inputs reported to seats: two buttons and two scroll directions.
 */
namespace SolreTec.Common.Device
{
    public enum ECustomInputCode
    {
        None,
        FirstButton,
        SecondButton,
        ScrollMoveUp,
        ScrollMoveDown,
    }
}
