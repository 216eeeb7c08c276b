/*
 * Serializable troop type record: an id, a name kept as text and raw bytes, and integer stats for
 * speed, attack, defence, and attack interval and range.
 */
using System;


namespace Nobu13.Mode {
    [Serializable]
    class ArmsOfService {
        private int id;
        private string nameString;
        private byte[] nameBytes;
        private int speed;
        private int attack;
        private int defence;
        private int intervalOfAttack;
        private int distanceOfAttack;
    }
}
