namespace IXVOTEC.MSRP.CommonUI
{
    /// <summary>
    /// 可浮动控件接口：控件被移出至浮动窗体或移回原容器时得到通知
    /// </summary>
    public interface IFloatingControl
    {
        /// <summary>
        /// 改变控件的浮动状态
        /// </summary>
        /// <param name="IsFloating">true为浮动状态，false为非浮动状态</param>
        void ChangeFloating(bool IsFloating);
    }
}
