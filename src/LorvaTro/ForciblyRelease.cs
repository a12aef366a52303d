/*
 * Two-value switch telling the release routine whether to force its run.
 */
namespace LorvaTro
{
    /// <summary>
    /// リリース処理（Gc_Method.Gf_Release）を強制的に行うか
    /// </summary>
    public enum ForciblyRelease
    {
        No,
        Yes
    }
}
