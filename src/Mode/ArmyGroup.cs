/*
 * Models an army group as a serializable, cloneable record: its id, an id-tab-leader label, and
 * links to its leader (a Player) and its Nation, each kept both as an address and as an object.
 * The objects stay null until Nobu13Manager's linking step fills them from the address maps. Clone
 * is memberwise, so the copy shares Host, Nation and lp with the source.
 */
using System;
using System.Collections.Generic;

namespace Nobu13.Mode {
    /// <summary>
    /// 军团
    /// </summary>
    [Serializable]
    public class ArmyGroup : ICloneable {
        private int id;
        /// <summary>
        /// Id, tab, then the leader's FullName, or only id and tab when there is no leader.
        /// </summary>
        private string idName;
        private int hostAddress;
        private Player host;
        private int nationAddress;
        private Nation nation;
        /// <summary>
        /// Null until assigned; clones share it.
        /// </summary>
        public Dictionary<string, int> lp;
        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        public string IdName {
            get {
                return idName;
            }
            set {
                idName = value;
            }
        }

        public int HostAddress {
            get {
                return hostAddress;
            }
            set {
                hostAddress = value;
            }
        }

        public Player Host {
            get {
                return host;
            }
            set {
                host = value;
            }
        }

        public int NationAddress {
            get {
                return nationAddress;
            }
            set {
                nationAddress = value;
            }
        }

        public Nation Nation {
            get {
                return nation;
            }
            set {
                nation = value;
            }
        }

        public object Clone() {
            // The record holds no arrays, so a shallow copy is a full working copy.
            return this.MemberwiseClone();
        }
    }
}
