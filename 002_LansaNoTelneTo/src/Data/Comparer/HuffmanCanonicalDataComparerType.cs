/*
 * Two choices for the key a comparer orders by: Value or CodeLen.
 */
namespace LansaNo.TelneTo.Data.Comparer
{
    public enum HuffmanCanonicalDataComparerType
    {
        Value,
        CodeLen
    }
}
