/*
 * Contract for a renderer that holds a settable Player and exposes ReBindData.
 */
namespace drateren.Plugins
{
    public interface IPlayerRender
    {
        void ReBindData();
        Player UsingPlayer { get; set; }
    }

}
