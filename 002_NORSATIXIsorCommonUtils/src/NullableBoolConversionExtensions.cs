/*
 * Renders true as "Ano" and false as "Ne"; null gives the caller's text, which is empty by
 * default.
 */
namespace NORSATIX.Isor.Common.Utils
{
    public static class NullableBoolConversionExtensions
    {
        public static string ToAnoNe(this bool? input)
        {
            return input.ToAnoNe(string.Empty);
        }

        public static string ToAnoNe(this bool? input, string nullValue)
        {
            if (!input.HasValue) { return nullValue; }
            return !input.Value ? "Ne" : "Ano";
        }
    }
}
