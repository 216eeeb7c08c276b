/*
 * Holds user preference values in a serializable struct with plain get and set accessors and no
 * validation.
 */
using System;

namespace Nobu13.Mode
{
    /// <summary>
    /// Being a struct, each copy is independent, so changing a property on a copy taken from a
    /// field or a list leaves the original untouched. A default instance has BackupType 0,
    /// IsAutoWidth false and null strings.
    /// </summary>
    [Serializable]
    public struct SMySetting
    {
        // type
        private int backupType;
        public int BackupType
        {
            get
            {
                return this.backupType;
            }

            set
            {
                this.backupType = value;
            }
        }

        //ProcessName
        private string processName;
        public string ProcessName
        {
            get
            {
                return processName;
            }

            set
            {
                processName = value;
            }
        }

        private string versionString;
        public string VersionString
        {
            get
            {
                return versionString;
            }
            set
            {
                versionString = value;
            }
        }

        private bool isAutoWidth;
        public bool IsAutoWidth
        {
            get
            {
                return isAutoWidth;
            }
            set
            {
                isAutoWidth = value;
            }
        }
    }
}
