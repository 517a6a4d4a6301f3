/*
 * Input-restriction modes for a checking text box, from digits only through to None, which applies
 * no restriction.
 */
namespace LansaNo.TelneTo.Forms.Controls
{
    /// <summary>
    /// 入力チェックテキストボックスで入力規制方法。
    /// </summary>
    public enum AcceptKeys
    {
        NumberOnly,
        NumberAndAlphabet,
        HalfWidth,
        FileName,
        FilePath,
        Pitrec,
        PitrecKana,
        All,
        /// <summary>
        /// 入力規制なし。
        /// </summary>
        None,
    }
}
