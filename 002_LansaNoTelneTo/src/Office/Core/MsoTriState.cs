/*
 * Tri-state constants in which true is -1 and false is 0, alongside the toggle, mixed and
 * positive-one values.
 */
namespace LansaNo.TelneTo.Office.Core
{
    /// <summary>
    /// 系统默认的三态枚举常量。
    /// </summary>
    public enum MsoTriState
    {
        msoTriStateToggle = -3,
        msoTriStateMixed = -2,
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1
    }
}
