/*
 * Serializable city record: an id and a name kept as text and raw bytes, with integer fields for
 * order, soldier and weapon stocks, and links to host, area and nation ids.
 */
using System;


namespace Nobu13.Mode {
    [Serializable]
    class City {
        private int id;
        private string nameString;
        private byte[] nameBytes;
        private int peace;
        private int state;
        private int solidity;
        private int amountOfSoldier;
        private int amountOfSoldierInjured;
        private int amountOfHorse;
        private int amountOfGun;
        private int amountOfCannon;
        private int hostId;
        private int belongToArea;
        private int belongToNationId;
    }
}
