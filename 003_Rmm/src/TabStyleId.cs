namespace Rmm
{
    /// <summary>
    /// Style of the base menu tabs, stored at ClientConsts.IDX_INF_ATR_TAB_STYLE_ID.
    /// </summary>
    internal enum TabStyleId
    {
        Squares, Tabs, Button
    }
}
