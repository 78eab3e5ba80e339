/*
 * Extension: true for null or "" only; whitespace isn't empty.
 */
namespace ValdaVan.JSONAction
{
    static class DataParse
    {
        public static bool CheckNullOrEmpty(this object obj)
        {
            return ReferenceEquals(obj, null) || Equals(obj, "");
        }
    }
}
