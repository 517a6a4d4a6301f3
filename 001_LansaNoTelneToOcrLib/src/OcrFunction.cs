namespace LansaNo.TelneTo.OcrLib
{
    /// <summary>
    /// Holds no state or members; instances currently perform no work.
    /// </summary>
    public class OcrFunction
    {
        public OcrFunction()
        {
        }
    }
}
