using System;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// The string comparison the salary report uses for its entry types.
    /// </summary>
    public static class Ops
    {
        public const StringComparison OrdinalIgnoreCase = StringComparison.OrdinalIgnoreCase;
    }
}
