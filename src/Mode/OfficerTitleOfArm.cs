/*
 * Serializable record for an arm's officer title, holding id, name and mark as text and bytes.
 */
using System;

namespace Nobu13.Mode {
    /// <summary>
    /// 部门职名
    /// </summary>
    [Serializable]
    public class OfficerTitleOfArm {
        private int[] lp;
        private int id;
        private string nameString;
        private byte[] nameBytes;
        private string markString;
        private byte[] markBytes;
    }
}
