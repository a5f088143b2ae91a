using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Quarevio.Core.Strings;

public static class RegexAnalyzer
{
    /// <summary>
    /// These words are from https://en.wiktionary.org/wiki/Wiktionary:Frequency_lists/English/Wikipedia_(2016)
    /// </summary>
    private static readonly IReadOnlyCollection<string> CommonEnglishWords =
    [
        "chest", "field", "equal", "widen", "rebel", "belly", "doubt", "salad", "great", "speed", "stain", "honor",
        "blank", "humor", "sugar", "court", "money", "loose", "snack", "flesh", "curve", "visit", "issue", "tense",
        "valid", "infinite", "response", "forecast", "complain", "customer", "reliance", "motorist", "hardware", "misplace",
        "opposite", "buttocks", "evaluate", "affinity", "training", "pleasant", "theorist", "practice", "particle", "feminist",
        "baseball", "courtesy", "separate", "positive", "vigorous", "majority", "dictionary", "domination", "repetition", "restaurant",
        "projection", "remunerate", "integrated", "obligation", "conception", "discipline", "protection", "pedestrian", "withdrawal", "proportion",
        "convention", "difficulty", "illustrate", "acceptance", "vegetation", "mastermind", "acceptable", "mechanical", "generation", "inhabitant",
        "admiration", "announcement", "jurisdiction", "intervention", "transmission", "registration", "consultation", "satisfaction", "constitution", "conventional",
        "accumulation", "anticipation", "intermediate", "conversation", "manufacturer", "continuation", "conservation", "neighborhood", "prescription", "intelligence",
        "refrigerator", "professional", "reproduction", "constituency", "demonstrator", "civilization", 
    ];

    /// <summary>
    /// Returns ratio of words in <see cref="CommonEnglishWords"/> that are matched by the given regular expression pattern with <see cref="RegexOptions.IgnoreCase"/> set.
    /// </summary>
    /// <param name="pattern">Regular expression pattern to match the words.</param>
    /// <param name="timeout">Timeout for matching the expression against all words.</param>
    /// <returns><![CDATA[[0;1]]]> - ratio a minimum of 0 words, a maximum match of all words.</returns>
    public static double GetCommonWordMatchRatio(string pattern, TimeSpan timeout, CancellationToken cancellationToken)
    {
        // One budget covers the whole scan: each word gets only the time left, and a match that
        // runs past it, or a word left no time, throws RegexMatchTimeoutException. An infinite
        // timeout stays infinite.
        Stopwatch stopwatch = Stopwatch.StartNew();
        int matchingWordsCount = CommonEnglishWords
            .Count(x =>
            {
                // Checked before every word, so cancellation throws OperationCanceledException
                // between matches.
                cancellationToken.ThrowIfCancellationRequested();
                // IsMatch searches anywhere in the word unless the pattern is anchored; an invalid
                // pattern throws ArgumentException.
                TimeSpan remaining = timeout == Regex.InfiniteMatchTimeout ? timeout : timeout - stopwatch.Elapsed;
                if (timeout != Regex.InfiniteMatchTimeout && remaining <= TimeSpan.Zero)
                {
                    throw new RegexMatchTimeoutException(x, pattern, timeout);
                }
                return Regex.IsMatch(x, pattern, RegexOptions.IgnoreCase, remaining);
            });
        // The list holds 100 words, so results step by 0.01; ".*" or an empty pattern gives 1.0.
        return matchingWordsCount / (double) CommonEnglishWords.Count;
    }
}
