using System;
using System.Linq;

namespace BoDVIIPC
{
    /// <summary>
    /// Holds one party member's base stats, the bonuses from equipment, in-battle multipliers and
    /// the effect lists. The True... methods combine these into the values actually used.
    /// </summary>
    class Character
    {

        public string name; // name of the character
        public int LV; //character's level
        public int Str; // character's strength
        public int Mag; //character's Magic Power
        public int Agi; //character's agility (It's AGI not AYE GEE EYE)
        public int Vit; //character's Vitality 
        public int Will; //character's Will/Magic Defense
        public int HP;
        public int MaxHP;
        public int MP;
        public int MaxMP;
        public int HPUp;
        public int MPUp;
        public int Def;
        public int MDef;
        public int tauntlevel;
        public int Nextlevel;
        public int XP;
        public int Moved;
        public int Defend;
        public int Hits;
        public int Target;
        public int AttackType;

        public string WeaponName;
        public int WeaponNumber;
        public string ArmorName;
        public int ArmorNumber;

        public int StrPower; //character's strengh affected by equipment
        public int MagPower; //character's magic power affected by equipment
        public int AgiPower; //character's agility affected by equipment
        public int DefPower; //character's defense affected by eqipment
        public int MDefPower; //character's magic defense affected by equipment
        public int HPPower; //character's maximum hp affected by equipment
        public int MPPower; //character's maximum mp affected by equipment
        public int HitsPower; //how many times this character hits with a normal attack.
        public int HitsKaja; //how many bonus hits this character does with a normal attack.

        public double FireBoost; //Character boost to Fire
        public double AquaBoost; //Character boost to Aqua
        public double ElecBoost; //Character boost to Electricity
        public double EarthBoost; //Character boost to Earth
        public double WindBoost; //Character boost to Wind
        public double DarkBoost; //Character boost to Dark
        public double LightBoost; //Character boost to Light
        public double PoisBoost; //Character boost to Poison
        public double HealBoost; //Character boost to Heal

        public double FireBoostEq; //Character boost to Fire
        public double AquaBoostEq; //Character boost to Aqua
        public double ElecBoostEq; //Character boost to Electricity
        public double EarthBoostEq; //Character boost to Earth
        public double WindBoostEq; //Character boost to Wind
        public double DarkBoostEq; //Character boost to Dark
        public double LightBoostEq; //Character boost to Light
        public double PoisBoostEq; //Character boost to Poison
        public double HealBoostEq; //Character boost to Heal


        public double FireBoostKaja; //Character boost to Fire
        public double AquaBoostKaja; //Character boost to Aqua
        public double ElecBoostKaja; //Character boost to Electricity
        public double EarthBoostKaja; //Character boost to Earth
        public double WindBoostKaja; //Character boost to Wind
        public double DarkBoostKaja; //Character boost to Dark
        public double LightBoostKaja; //Character boost to Light
        public double PoisBoostKaja; //Character boost to Poison
        public double HealBoostKaja; //Character boost to Heal

        public double UndeadBoost; //Character boost to Undead
        public double InsaneBoost; //Character boost to Insane

        public double UndeadBoostEq;//Character boost to Undead
        public double InsaneBoostEq;//Character boost to Insane

        public double UndeadBoostKaja;//Character boost to Undead
        public double InsaneBoostKaja;//Character boost to Insane

        public double MPVictory; //MP gain for victory.
        public double MPVictoryEq;//MP gain for victory.
        public string WeaponElement;
        public string WeaponAilment;
        public int WeaponAilmentChance;

        /// <summary>
        /// 1 is neutral; these are multipliers on incoming damage of that element.
        /// </summary>
        public double EarthRes;  //character's earth damage multiplier
        public double FireRes; //character's fire damage multiplier
        public double WaterRes; //character's water damage multiplier
        public double ElecRes; //character's electricity damage multiplier
        public double DarkRes; //character's dark damage multiplier
        public double LightRes; //character's light damage multiplier

        /// <summary>
        /// 50 slots used as a set, with 0 meaning empty. Only slot 0 is read by the stat methods.
        /// </summary>
        public int[] PersonalEffect = new int[50]; //effects that only target the character.
        /// <summary>
        /// 20 slots read by index: each position holds one kind of team buff, not a list.
        /// </summary>
        public int[] GroupEffect = new int[20]; //effects that target the character and their team members.

        public int Poison; // character's current poison status
        public int Charm; // character's current charm status
        public int Stun; // character's current stun status
        public int Blind; // character's current blind status
        public int Sleep; // character's current sleep status
        public int Seal; // character's current seal status
        public int Curse; // character's current curse status

        /// <summary>
        /// Multipliers, 1 meaning unchanged. Cure raises any value below 1 back to 1.
        /// </summary>
        public double StrKaja;
        public double MagKaja;
        public double AgiKaja;
        public double DefKaja;
        public double MDefKaja;

        public string[] TechName = new string[50];  //technique's name
        public string[] SpellName = new string[50];  //spell name
        public string[] UniteName = new string[50];  //Unite Name
        public int[] TechEffect = new int[50]; //technique's effect based off of the spell list
        public int[] SpellEffect = new int[50]; //spell's effect based off of the spell list
        public int[] UniteEffect = new int[50]; //Unit's effect based off of Unite list
        public int[] Passive = new int[50]; //passive attributes that don't require activation.
        public string[] PassiveNames = new string[50];
        public int[] UniteTeamMate = new int[50];




        public int Regenerate;
        public int MPRegenerate;
        public double InsanityBoost;

        public bool IsInParty;

        public int EquipmentCost; //how much gold can be gained from selling the character's equipment.
        public string EquippedBy;

        public int testlevel;


        public Character()
        {
            testlevel = 0;
            IsInParty = false; //is character in the party or not
            //The following attributes are legacy from BoD7
            WeaponNumber = 0;
            WeaponName = "";
            ArmorName = "";
            ArmorNumber = 0;
            EquipmentCost = 0;
            Curse = 0;
            MPRegenerate = 0;
            //The following  attributes were used from the Biblio Project, the precursor to Biblio of Doom VII
            name = ""; //characters name
            LV = 0; //character level
            Str = 0; //character's strength
            Mag = 0; //character's magic power
            Agi = 0; //character's agility
            Vit = 0; //character's vitality
            HP = 0; //character's current HP
            MaxHP = 0; //character's max HP
            MaxMP = 0; //character's max MP
            MP = 0; //character's current MP
            Def = 0; //character's defense
            MDef = 0; //character's magic defense
            // The Kaja multipliers start at 1 so that stats are unchanged until a battle effect
            // alters them.
            StrKaja = 1; //character's strength as influenced in battle
            MagKaja = 1; //character's magic as influenced in battle
            AgiKaja = 1; //character's agility as influenced in battle
            DefKaja = 1;//character's defense as influenced in battle
            MDefKaja = 1;//character's defense as influenced in battle
            StrPower = 0; //character's strengh affected by equipment
            MagPower = 0; //character's magic power affected by equipment
            AgiPower = 0; //character's agility affected by equipment
            DefPower = 0; //character's defense affected by eqipment
            MDefPower = 0; //character's magic defense affected by equipment
            HPPower = 0; //character's maximum hp affected by equipment
            MPPower = 0; //character's maximum mp affected by equipment
            EarthRes = 1; //character's resistance to earth damage
            FireRes = 1; //character's resistance to fire damage
            WaterRes = 1; //character's resistance to water damage
            ElecRes = 1; //character's resistance to electric damage
            DarkRes = 1; //character's resistance to dark damage
            LightRes = 1; //character's resistance to light damage
            Moved = 0; //character's last move
            Defend = 0; //is the character defending or not
            Poison = 0; //is the character affected by poison or not
            Charm = 0; //is the character affected by charm or not
            Stun = 0;//is the character affected by stun or not
            Blind = 0;//is the character affected by blind or not
            Sleep = 0;//is the character affected by sleep or not
            Seal = 0;//is the character affected by seal or not
            Hits = 1; //how many hits the character attacks with per turn
            HitsPower = 0; //how many hits the character can attack with
            Target = 1; //how many people does the character target on a normal attack
            Regenerate = 0; //does the character regenerate every turn
            // The default target is only replaced by InitiateChar for the four named characters.
            Nextlevel = 50000; // XP needed for next level
            Will = 0;
            AttackType = 0;




            int num = 0;

            // The int arrays already start at zero; this repeats that explicitly.
            while (num < 50) //clears effects
            {
                PersonalEffect[num] = 0;
                num++;
            }
            num = 0;
            while (num < 20)
            {
                GroupEffect[num] = 0;
                num++;
            }
            num = 0;
            while (num < 50) //clears the techniques and spells
            {
                TechEffect[num] = 0;
                SpellEffect[num] = 0;
                UniteEffect[num] = 0;
                Passive[num] = 0;
                // String arrays default to null, so the name slots are set to "" so that they
                // always hold a string.
                TechName[num] = "";
                SpellName[num] = "";
                UniteName[num] = "";
                PassiveNames[num] = "";
                num++;
            }
        }//constructor ends
        public void ClearAllPersonalEffect()
        {
            for (int i = 0; i < 50; i++)
            {
                PersonalEffect[i] = 0;
            }
        }
        /// <summary>
        /// Every matching slot is zeroed and the gaps are left in place. AddPersonalEffect refills
        /// the lowest empty slot first, so removing the effect in slot 0 lets the next added effect
        /// become the one TrueStrength, TrueMagic, TrueDef and TrueMDef read.
        /// </summary>
        public void RemovePersonalEffect(int effectnum)
        {
            for (int i = 0; i < 50; i++)
            {
                if (PersonalEffect[i] == effectnum)
                {
                    PersonalEffect[i] = 0;
                }
            }
        }
        /// <summary>
        /// Treats Passive as a set with 0 meaning empty. A duplicate is ignored, a new value goes
        /// into the lowest empty slot, and with all 50 slots full it is dropped without notice.
        /// </summary>
        public void AddPassive(int whicheffect)
        {
            int i = 0;
            bool Continue = true;
            for (int a = 0; a < 50; a++)
            {
                if (Passive[a] == whicheffect)
                {
                    Continue = false;
                }
            }
            if (Continue)
            {
                while (Continue == true)
                {
                    if (Passive[i] == 0)
                    {
                        Passive[i] = whicheffect;
                        Continue = false;
                    }
                    i++;
                    if (i == 50)
                    {
                        Continue = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns false only when the effect is already present. It also returns true when all 50
        /// slots are taken and nothing was stored.
        /// </summary>
        public bool AddPersonalEffect(int whicheffect)
        {
            int i = 0;
            bool Continue = true;
            bool Valid = true;

            // 0 marks an empty slot. Adding 0 therefore always finds a match and stores nothing.
            for (int a = 0; a < 50; a++)
            {
                if (PersonalEffect[a] == whicheffect)
                {
                    Valid = false;
                    Continue = false;
                }
            }

            if (Continue)
            {
                while (Continue == true)
                {
                    if (PersonalEffect[i] == 0)
                    {
                        PersonalEffect[i] = whicheffect;
                        Continue = false;
                    }
                    i++;
                    if (i == 50)
                    {
                        Continue = false;
                    }
                }
            }
            return Valid;
        }
        /// <summary>
        /// Because 0 marks an empty slot, asking for effect 0 returns true whenever any slot is
        /// free.
        /// </summary>
        public Boolean HasIndividualEffect(int whicheffect)
        {
            Boolean result = false;
            for (int a = 0; a < 50; a++)
            {
                if (PersonalEffect[a] == whicheffect)
                {
                    result = true;
                }
            }

            return result;
        }
        public void DetermineTheInsanityNumber(double numberofinsane)
        {
            // Example: 3 becomes 0.3.
            InsanityBoost = numberofinsane / 10;
        }
        public Boolean HasGroupEffect(int whicheffect)
        {
            Boolean result = false;
            for (int a = 0; a < 20; a++)
            {
                if (GroupEffect[a] == whicheffect)
                {
                    result = true;
                }
            }

            return result;
        }
        public Boolean HasPassive(int whichpassive)
        {
            Boolean result = false;
            for (int a = 0; a < 50; a++)
            {
                if (Passive[a] == whichpassive)
                {
                    result = true;
                }
            }

            return result;
        }
        public void Cure() //erases all ailments
        {
            Poison = 0;
            Charm = 0;
            Stun = 0;
            Sleep = 0;
            Blind = 0;
            Seal = 0;
            Curse = 0; // As all other ailments are cleared, curse is no longer halving defense
            // Only debuffs are undone. A Kaja below 1 goes back to 1, and one above 1 keeps its
            // buff.
            if (StrKaja < 1)
            {
                StrKaja = 1;
            }
            if (MagKaja < 1)
            {
                MagKaja = 1;
            }
            if (AgiKaja < 1)
            {
                AgiKaja = 1;
            }
            if (DefKaja < 1)
            {
                DefKaja = 1;
            }
            if (MDefKaja < 1)
            {
                MDefKaja = 1;
            }
        }
        public int TrueTaunt()
        {
            // The x4 multipliers compound. Example: tauntlevel 4 with all three effects gives 256.
            // Effect 7 then halves with integer division, so 3 becomes 1.
            int result = tauntlevel;
            if (HasIndividualEffect(2069))
            {
                result *= 4;
            }
            if (HasIndividualEffect(4003))
            {
                result *= 4;
            }
            if (HasIndividualEffect(6))
            {
                result *= 4;
            }
            if (HasIndividualEffect(7))
            {
                result /= 2;
            }
            // The result is never below 1, even when tauntlevel is 0 or halving reaches 0.
            if (result < 1)
            {
                result = 1;
            }
            return result;
        } //end of TrueTaunt
        public int TrueHits()
        {
            // Flat additions come before the doubling from effect 1062, so the doubling also
            // applies to them. Example: Hits 1, HitsPower 2 and effect 1070 (+2) make 5, and 1062
            // turns that into 10.
            int result = Hits + HitsPower + HitsKaja;
            if (HasIndividualEffect(2066))
            {
                result += 1;
            }
            if (HasIndividualEffect(4007))
            {
                result += 1;
            }
            // The string comparison is case-sensitive, so this applies only when name is exactly
            // "Ember".
            if (HasIndividualEffect(4020) && name == "Ember")
            {
                result += 1;
            }
            if (HasIndividualEffect(1070))
            {
                result += 2;
            }
            if (HasIndividualEffect(1062))
            {
                result *= 2;
            }

            return result;
        } // end o true hits
        public double TrueFireBoost()
        {
            // Each elemental boost is base plus equipment plus in-battle Kaja, plus flat additions
            // from specific effects or passives. HasPassive reads the Passive array;
            // HasIndividualEffect reads PersonalEffect.
            double result = FireBoost + FireBoostEq + FireBoostKaja;
            if (HasIndividualEffect(2096))
            {
                result += 1;
            }
            if (HasPassive(5001)) // is Supernova equipped
            {
                result += 0.5;
            }
            return result;

        } // end of True Fire



        public double TrueAquaBoost()
        {
            double result = AquaBoost + AquaBoostEq + AquaBoostKaja;
            if (HasPassive(5002)) // is Volcano equipped
            {
                result += 0.5;
            }
            // Effect 2112 adds 0.5 to both Aqua and Earth boosts.
            if (HasIndividualEffect(2112)) // is -ice magic equipped
            {
                result += 0.5;
            }


            return result;
        } // end of True Aqua
        public double TrueEarthBoost()
        {
            double result = EarthBoost + EarthBoostEq + EarthBoostKaja;
            if (HasPassive(5004)) // is Tsunami equipped
            {
                result += 0.5;
            }
            if (HasIndividualEffect(2112)) // is -ice magic equipped
            {
                result += 0.5;
            }
            return result;
        } // end of True Earth

        public double TrueElecBoost()
        {
            double result = ElecBoost + ElecBoostEq + ElecBoostKaja;
            if (HasPassive(5003)) // is Thundercloud equipped
            {
                result += 0.5;
            }
            return result;
        } // *end of True Electric

        public double TrueWindBoost()
        {
            double result = WindBoost + WindBoostEq + WindBoostKaja;
            if (HasPassive(5005)) // is Oblivion equipped
            {
                result += 0.5;
            }
            return result;

        } // *end of True Wind

        public double TrueLightBoost()
        {
            double result = LightBoost + LightBoostEq + LightBoostKaja;
            // Effect 4011 adds 0.5 to both Light and Dark boosts.
            if (HasIndividualEffect(4011)) // is Luminous equipped
            {
                result += 0.5;
            }
            if (HasIndividualEffect(4026)) // is Enlightened equipped
            {
                result += 0.5;
            }
            return result;
        } // end of True Light

        public double TrueDarkBoost()
        {
            double result = DarkBoost + DarkBoostEq + DarkBoostKaja;
            if (HasIndividualEffect(4011)) // is Luminous equipped
            {
                result += 0.5;
            }
            if (HasPassive(5006)) // is shadow equipped
            {
                result += 0.5;
            }
            return result;
        } // end of True Dark

        public double TrueHealBoost()
        {
            double result = HealBoost + HealBoostEq + HealBoostKaja;
            return result;
        } // *end of True Heal
        public double TruePoisonBoost()
        {
            double result = PoisBoost + PoisBoostEq + PoisBoostKaja;
            if (HasPassive(5023)) //is Toxic Master Passive
            {
                result += 0.5;
            }
            return result;
        } // *end of True Poison

        public double TrueUndeadBoost()
        {
            double result = UndeadBoost + UndeadBoostEq + UndeadBoostKaja;
            return result;
        } // *end of True Undead

        public double TrueInsaneBoost()
        {
            double result = InsaneBoost + InsaneBoostEq + InsaneBoostKaja;

            return result;
        } // *end of True Insane

        public double TrueMPVictory()
        {
            // Victory MP has no in-battle part, only base plus equipment.
            double result = MPVictory + MPVictoryEq;
            return result;
        }

        /// <summary>
        /// Every equipment-derived field is cleared first, so calling this again recomputes from
        /// scratch instead of stacking bonuses.
        /// </summary>
        public void EquipmentEffect(Boolean IsCthulhusAngels)
        {
            EquippedBy = "";
            EquipmentCost = 0;
            StrPower = 0;
            MagPower = 0;
            AgiPower = 0;
            DefPower = 0;
            MDefPower = 0;
            HPPower = 0;
            MPPower = 0;
            HitsPower = 0;
            Target = 1;
            AttackType = 0;
            WeaponElement = "";
            WeaponAilment = "";
            WeaponAilmentChance = 0;
            FireBoostEq = 0; // resets equipment boosts
            AquaBoostEq = 0;
            WindBoostEq = 0;
            ElecBoostEq = 0;
            EarthBoostEq = 0;
            LightBoostEq = 0;
            DarkBoostEq = 0;
            PoisBoostEq= 0;
            HealBoostEq = 0;
            UndeadBoostEq = 0;
            InsaneBoostEq = 0;
            MPVictoryEq = 0;
            #region weapons
            // Weapon numbers 0 to 19 are grouped four ways by EquippedBy. The constructor leaves
            // WeaponNumber at 0, which applies Sword; Reset's 999 matches no case and leaves all
            // weapon bonuses at zero.
            switch (WeaponNumber)
            {

                #region Dem
                case 0:
                    StrPower += 20;
                    DefPower += 10;
                    WeaponName = "Sword";
                    EquippedBy = "DEM"; // only Dem can use
                    // The weapon case assigns EquipmentCost and the armor cases add to it, so the
                    // weapon switch must run first. Example: Sword 30 plus Bronze Shield 60 gives
                    // 60 + 30 = 90.
                    EquipmentCost = 30;
                    break;
                case 1:
                    StrPower += 40;
                    DefPower += 20;
                    EquippedBy = "DEM"; //only Dem can use
                    WeaponName = "Iron Sword";
                    EquipmentCost = 80;
                    break;
                case 2:
                    StrPower += 70;
                    DefPower += 40;
                    EquippedBy = "DEM";
                    WeaponName = "Katana";
                    EquipmentCost = 400;
                    break;
                case 3:
                    StrPower += 100;
                    DefPower += 60;
                    EquippedBy = "DEM";
                    WeaponName = "Giant Sword";
                    EquipmentCost = 12000;
                    break;
                case 4:
                    StrPower += 150;
                    MagPower += 25;
                    AgiPower += 25;
                    DefPower += 100;
                    MDefPower += 50;
                    EquippedBy = "DEM";
                    WeaponName = "Excalibur";
                    EquipmentCost = 10;
                    break;
                #endregion
                #region Sara
                case 5:
                    StrPower += 10;
                    MagPower += 10;
                    MDefPower += 10;
                    EquippedBy = "SARA"; //only Sara can use
                    WeaponName = "Staff";
                    EquipmentCost = 40;
                    break;
                case 6:
                    MPPower += 10;
                    StrPower += 20;
                    MagPower += 20;
                    MDefPower += 20;
                    EquippedBy = "SARA";
                    WeaponName = "Mystic Staff";
                    EquipmentCost = 150;
                    break;
                case 7:
                    MPPower += 20;
                    StrPower += 30;
                    MagPower += 40;
                    MDefPower += 40;
                    EquippedBy = "SARA";
                    WeaponName = "Death Staff";
                    EquipmentCost = 600;
                    break;
                case 8:
                    MPPower += 30;
                    StrPower += 40;
                    MagPower += 60;
                    MDefPower += 60;
                    EquippedBy = "SARA";
                    WeaponName = "Merlin Staff";
                    EquipmentCost = 15000;
                    break;
                case 9:
                    MPPower += 50;
                    StrPower += 50;
                    MagPower += 90;
                    MDefPower += 90;
                    EquippedBy = "SARA";
                    WeaponName = "Caduceus";
                    EquipmentCost = 10;
                    break;
                #endregion

                #region Lita
                case 10:
                    StrPower += 10;
                    HitsPower += 1;
                    EquippedBy = "LITA"; //only Lita can use
                    WeaponName = "Handgun";
                    EquipmentCost = 200;
                    break;
                case 11:
                    StrPower += 20;
                    // Target is the number of foes a normal attack hits; Shotgun raises it to 10
                    // and SMG to 100.
                    Target = 10;
                    EquippedBy = "LITA";
                    WeaponName = "Shotgun";
                    EquipmentCost = 750;
                    break;
                case 12:
                    StrPower += 70;
                    AttackType = 2;
                    EquippedBy = "LITA";
                    WeaponName = "Rifle";
                    EquipmentCost = 5000;
                    break;
                case 13:
                    StrPower += 20;
                    HitsPower += 2;
                    Target = 100;
                    EquippedBy = "LITA";
                    WeaponName = "SMG";
                    EquipmentCost = 30000;
                    break;
                case 14:
                    StrPower += 80;
                    HitsPower += 1;
                    AttackType = 2;
                    EquippedBy = "LITA";
                    WeaponName = "Laser Gun";
                    EquipmentCost = 10;
                    break;

                #endregion

                #region Erik
                case 15:
                    StrPower += 30;
                    EquippedBy = "ERIK"; //only Erik can use
                    WeaponName = "Axe";
                    EquipmentCost = 60;
                    break;
                case 16:
                    StrPower += 60;
                    EquippedBy = "ERIK";
                    WeaponName = "Hideous Axe";
                    EquipmentCost = 1200;
                    break;
                case 17:
                    StrPower += 100;
                    EquippedBy = "ERIK";
                    WeaponName = "Bloody Axe";
                    EquipmentCost = 8000;
                    break;
                case 18:
                    StrPower += 130;
                    EquippedBy = "ERIK";
                    WeaponName = "Giant Axe";
                    EquipmentCost = 12000;
                    break;
                case 19:
                    StrPower += 170;
                    EquippedBy = "ERIK";
                    WeaponName = "Chainsaw Axe";
                    EquipmentCost = 60000;
                    break;
                #endregion
            }
            #endregion
            #region armor
            // Armor numbers 20 to 39. When armor matches, it overwrites the weapon's EquippedBy.
            // When no case matches, ArmorName keeps its earlier value and no armor bonuses apply.
            switch (ArmorNumber)
            {
                #region Dem
                case 20:
                    DefPower += 10;
                    EquippedBy = "DEM"; // only Dem can use
                    ArmorName = "Bronze Shield";
                    EquipmentCost += 60;
                    break;
                case 21:
                    DefPower += 40;
                    EquippedBy = "DEM";
                    ArmorName = "Iron Shield";
                    EquipmentCost += 90;
                    break;
                case 22:
                    MagPower += 20;
                    DefPower += 20;
                    MDefPower += 30;
                    EquippedBy = "DEM";
                    ArmorName = "Mirror Shield";
                    EquipmentCost += 140;
                    break;
                case 23:
                    StrPower += 20;
                    DefPower += 60;
                    EquippedBy = "DEM";
                    ArmorName = "Energy Shield";
                    EquipmentCost += 10000;
                    break;
                case 24:
                    StrPower += 30;
                    MagPower += 30;
                    DefPower += 70;
                    MDefPower += 40;
                    EquippedBy = "DEM";
                    ArmorName = "Aegis";
                    EquipmentCost += 10;
                    break;
                #endregion
                #region Sara
                case 25:
                    DefPower += 10;
                    EquippedBy = "SARA"; // only Sara can use
                    ArmorName = "Pretty Ring";
                    EquipmentCost += 40;
                    break;
                case 26:
                    StrPower += 50;
                    DefPower += 20;
                    EquippedBy = "SARA";
                    ArmorName = "Strong Ring";
                    EquipmentCost += 270;
                    break;
                case 27:
                    HPPower += 50;
                    DefPower += 30;
                    EquippedBy = "SARA";
                    ArmorName = "Health Ring";
                    EquipmentCost += 600;
                    break;
                case 28:
                    AgiPower += 50;
                    DefPower += 40;
                    EquippedBy = "SARA";
                    ArmorName = "Speed Ring";
                    EquipmentCost += 700;
                    break;
                case 29:
                    MPPower += 50;
                    MagPower += 50;
                    DefPower += 50;
                    EquippedBy = "SARA";
                    ArmorName = "Magic Ring";
                    EquipmentCost += 10;
                    break;
                #endregion

                #region Lita
                case 30:
                    MagPower += 10;
                    DefPower += 10;
                    MDefPower += 10;
                    EquippedBy = "LITA"; // only Lita can use
                    ArmorName = "Glasses";
                    EquipmentCost += 100;
                    break;
                case 31:
                    MagPower += 20;
                    DefPower += 20;
                    MDefPower += 20;
                    EquippedBy = "LITA";
                    ArmorName = "Geek Glasses";
                    EquipmentCost += 600;
                    break;
                case 32:
                    MagPower += 40;
                    DefPower += 20;
                    MDefPower += 30;
                    EquippedBy = "LITA";
                    ArmorName = "Heart Glasses";
                    EquipmentCost += 1200;
                    break;
                case 33:
                    MagPower += 60;
                    DefPower += 30;
                    MDefPower += 40;
                    EquippedBy = "LITA";
                    ArmorName = "Cute Glasses";
                    EquipmentCost += 18000;
                    break;
                case 34:
                    MagPower += 80;
                    DefPower += 40;
                    MDefPower += 50;
                    EquippedBy = "LITA";
                    ArmorName = "IQ Glasses";
                    EquipmentCost += 10;
                    break;

                #endregion

                #region Erik
                case 35:
                    DefPower += 20;
                    EquippedBy = "ERIK"; // only Erik can use
                    ArmorName = "Suit";
                    EquipmentCost += 1000;
                    break;
                case 36:
                    DefPower += 40;
                    EquippedBy = "ERIK";
                    ArmorName = "Fancy Suit";
                    EquipmentCost += 3000;
                    break;
                case 37:
                    DefPower += 60;
                    EquippedBy = "ERIK";
                    ArmorName = "Silver Suit";
                    EquipmentCost += 8000;
                    break;
                case 38:
                    DefPower += 80;
                    EquippedBy = "ERIK";
                    ArmorName = "Gold Suit";
                    EquipmentCost += 60000;
                    break;
                case 39:
                    DefPower += 100;
                    EquippedBy = "ERIK";
                    ArmorName = "Platinum Suit";
                    EquipmentCost += 150000;
                    break;
                    #endregion
            }
            #endregion
        }
        public void InitiateChar(string theName, int theLV)
        {
            name = theName;
            LV = theLV;
            // Base boosts start at 1 so the True...Boost sums are 1 when no equipment or battle
            // boosts apply. The constructor and Reset leave them at 0.
            FireBoost = 1; // sets all the character booosts to 1.
            AquaBoost = 1;
            ElecBoost = 1;
            EarthBoost = 1;
            LightBoost = 1;
            DarkBoost = 1;
            PoisBoost = 1;
            HealBoost = 1;
            WindBoost = 1;
            UndeadBoost = 1;
            InsaneBoost = 1;

            // The default taunt weight is 4; SARA, LITA and ERIK override it. TrueTaunt uses this
            // value.
            tauntlevel = 4;

            // For a name outside these four cases the stats keep their earlier values, tauntlevel
            // stays 4, and MaxHP and MaxMP are raised again by level.
            switch (name)
            {
                case "DEM":
                    MaxHP = 50;
                    MaxMP = 25;
                    Str = 120;
                    Mag = 100;
                    Agi = 100;
                    Vit = 110;
                    Will = 80;
                    XP = 38;
                    Nextlevel = 2;
                    break;
                case "SARA":
                    MaxHP = 40;
                    MaxMP = 40;
                    Str = 50;
                    Mag = 120;
                    Agi = 140;
                    Vit = 80;
                    Will = 130;
                    Hits = 1;
                    XP = 15;
                    Nextlevel = 6;
                    tauntlevel = 3;
                    break;
                case "LITA":
                    MaxHP = 30;
                    MaxMP = 30;
                    Str = 100;
                    Mag = 170;
                    Agi = 130;
                    Vit = 90;
                    Will = 130;
                    Hits = 1;
                    Target = 1;
                    XP = 250;
                    Nextlevel = 60;
                    tauntlevel = 2;
                    break;
                case "ERIK":
                    MaxHP = 70;
                    MaxMP = 15;
                    Str = 240;
                    Mag = 90;
                    Agi = 110;
                    Vit = 180;
                    Will = 80;
                    Target = 1;
                    XP = 30750;
                    Nextlevel = 15100;
                    tauntlevel = 6;
                    break;

            }
            // Per-level growth is a fifth of base MaxHP and MaxMP, rounded down, and is taken
            // before Lita's flat +20. Example: LITA has base MaxHP 30, so HPUp is 6; the +20 makes
            // 50, and at LV 3 MaxHP becomes 50 + 18 = 68.
            HPUp = (int)(Math.Floor(MaxHP * (0.2)));
            MPUp = (int)(Math.Floor(MaxMP * (0.2)));
            if (name == "LITA")
            {
                MaxHP += 20;
                MaxMP += 20;
            }
            // Example for DEM: base MaxHP 50 gives HPUp 10, so at LV 5 MaxHP is 50 + 10 * 5 = 100.
            MaxHP += HPUp * LV;
            MaxMP += MPUp * LV;
            // HP and MP are filled to the true maxima, which include whatever HPPower and MPPower
            // are set at the time of this call.
            HP = TrueMaxHP();
            MP = TrueMaxMP();
        }//initiatechars brackets
        public int TrueMaxMP()
        {
            // MPPower comes from EquipmentEffect, so run it before relying on this value.
            int result = 0;
            result = MaxMP + MPPower;
            return result;
        } // end of method
        public int TrueMaxHP()
        {
            // HPPower comes from EquipmentEffect, so run it before relying on this value.
            int result = 0;
            result = MaxHP + HPPower;
            return result;
        } // end of method
        public int TrueStrength()
        {

            int result;
            double bonus = 1;
            result = Str + StrPower;
            result = (int)(Math.Floor(result * StrKaja));
            // Multiply before dividing so the integer division loses as little as possible.
            // Example: Str 120 plus StrPower 20 is 140; at StrKaja 1 and LV 5 that gives 140 * 10
            // / 50 = 28. A result under 50 / (5 + LV) after Kaja rounds down to 0.
            result = result * (5 + LV) / 50;
            // Only slot 0 of PersonalEffect is read here, so where an effect sits in the array
            // matters. The same codes work the other way in TrueDef: 11 and 12 raise strength and
            // lower defense, 13 and 14 do the reverse.
            switch (PersonalEffect[0])
            {
                case 3:
                    bonus += 1;
                    break;
                case 4:
                    bonus += 1;
                    break;
                case 11:
                    bonus += 0.5;
                    break;
                case 12:
                    bonus += 0.75;
                    break;
                case 13:
                    bonus -= 0.5;
                    break;
                case 14:
                    bonus -= 0.25;
                    break;
            }
            switch (GroupEffect[2])
            {
                case 1:
                    bonus += 0.25;
                    break;
                case 2:
                    bonus += 0.5;
                    break;
                case 3:
                    bonus += 0.1f;
                    break;
                case 4:
                    bonus += 0.2f;
                    break;
            }
            switch (GroupEffect[3])
            {
                case 1:
                    bonus += 1;
                    break;
                case 2:
                    bonus += 0.25;
                    break;
            }
            // The bonuses are summed before one multiply, not chained. Example: PersonalEffect[0]
            // of 3 plus GroupEffect[3] of 1 gives bonus 3, so 28 becomes 84.
            result = (int)(Math.Floor(result * bonus));
            return result;
        }
        public int TrueMagic(int spellpower)
        {
            double bonus = 1;
            int result = Mag + MagPower;
            if (ArmorNumber == 47) // only EvilGlasss contribute to magic power
            {
                result = (int)(result * 1.5);
            }
            // Magic scales with the spell's power, not with level. Example: Mag 170 plus MagPower
            // 10 is 180; with spellpower 25 that gives 180 * 25 / 50 = 90.
            result = result * spellpower / 50; // magic tends to scale with spell power.
            // The cast truncates toward zero, so MagKaja 1.5 on 90 gives 135 and MagKaja 0.5 on 91
            // gives 45.
            result = (int)(result * MagKaja);
            // Magic reads only code 2 from slot 0.
            switch (PersonalEffect[0]) // magic only influenced by a "bless" spell.
            {
                case 2:
                    bonus += 0.5;
                    break;
            }
            // Slot 3 is the only group effect that raises magic.
            if (GroupEffect[3] == 1)
            {
                bonus += 1;
            }
            if (GroupEffect[3] == 2)
            {
                bonus += 0.25;
            }

            result = (int)(Math.Floor(result * bonus));
            return result;
        }
        public int TrueAgi()
        {
            int result;
            double bonus = 1;
            // Agility gets no level scaling, unlike strength and defense.
            result = Agi + AgiPower;
            if (ArmorNumber == 47) // If using Evil Glasses
            {
                result = (int)(result * 1.5);
            }
            result = (int)(Math.Floor(result * AgiKaja));
            // GroupEffect[3] values 1 and 2 add the same amounts here as in strength, magic and
            // both defenses.
            if (GroupEffect[3] == 1) // Does the team have a makeup buff
            {
                bonus += 1;
            }
            if (GroupEffect[3] == 2)
            {
                bonus += 0.25;
            }
            // GroupEffect is indexed by position, not searched. Slot 1 feeds defense and magic
            // defense, slot 2 strength, slot 3 all of strength, magic, agility and both defenses,
            // and slot 4 agility.
            if (GroupEffect[4] == 1) // does the character have the formation
            {
                bonus += 0.25;
            }
            result = (int)(Math.Floor(result * bonus));
            return result;
        }
        public int TrueDef()
        {
            double bonus = 1;
            int result = Vit + DefPower; //result is the same as character's defense
            if (ArmorNumber == 39) // if the character is using Evil Suit
            {
                result = (int)(result * 1.5); // Evilsuit boosts defense by 50%
            }
            // Defense scales by (1 + LV) / 200, much more steeply than strength. Example: Vit 110
            // plus DefPower 10 is 120; at LV 9 that gives 120 * 10 / 200 = 6. At LV 0 any sum
            // under 200 gives 0.
            result = (result * (1 + LV) / 200);
            result = (int)(result * DefKaja);
            switch (PersonalEffect[0]) // determines type of defensive effect
            {
                case 11:
                    bonus -= 0.5;
                    break;
                case 12:
                    bonus -= 0.25;
                    break;
                case 13:
                    bonus += 0.5;
                    break;
                case 14:
                    bonus += 0.75;
                    break;
            }
            switch (GroupEffect[1])
            {
                case 1:
                    bonus += 0.25;
                    break;
                case 2:
                    bonus += 0.50;
                    break;
                case 3:
                    bonus += 0.1f;
                    break;
                case 4:
                    bonus += 0.2f;
                    break;
            }
            if (GroupEffect[3] == 1) // does the team have the make up not formation effect
            {
                bonus += 1;
            }
            if (GroupEffect[3] == 2)
            {
                bonus += 0.25;
            }
            // Curse halves the whole summed bonus after every other change, so bonus 1.5 becomes
            // 0.75. Cure clears Curse.
            if (Curse != 0)
            {
                bonus = bonus / 2;
            }
            result = (int)(Math.Floor(result * bonus));
            return result; // returns character's defense
        }
        public int TrueMDef()
        {
            int result;
            // Here bonus is a float rather than a double, so 0.1f and 0.2f stay float.
            float bonus = 1;
            result = Will + MDefPower; // result is the same as the character's magic defense
            if (ArmorNumber == 39) // if the character is using Evil Suit
            {
                result = (int)(result * 1.5); // Evilsuit boosts magic defense by 50%
            }
            // Same level scaling as TrueDef. Example: Will 130 plus MDefPower 40 is 170; at LV 9
            // that gives 170 * 10 / 200 = 8.
            result = result * (1 + LV) / 200;
            result = (int)(result * MDefKaja);
            switch (PersonalEffect[0])  // if the character has magic defense up of defense down
            {
                case 11:
                    bonus -= 0.5f;
                    break;
                case 12:
                    bonus -= 0.25f;
                    break;
                case 13:
                    bonus += 0.50f;
                    break;
                case 14:
                    bonus += 0.75f;
                    break;
            }
            switch (GroupEffect[1])
            {
                case 1:
                    bonus += 0.25f;
                    break;
                case 2:
                    bonus += 0.50f;
                    break;
                case 3:
                    bonus += 0.1f;
                    break;
                case 4:
                    bonus += 0.2f;
                    break;
            }
            if (GroupEffect[3] == 1) // does the team have the make up not formation effect
            {
                bonus += 1;
            }
            if (GroupEffect[3] == 2)
            {
                bonus += 0.25f;
            }
            if (Curse != 0) // If the character is currently affected by the curse status effect.
            {
                bonus = bonus / 2;
            }
            result = (int)(Math.Floor(result * bonus)); // results after influences are decided.
            // Clamps to 0 so that negative stats or multipliers never yield negative magic
            // defense.
            if (result < 0)
            {
                result = 0;
            }
            return result; // returns character's magic defense
        } // end of method
        public void LoseHP(int loss)
        {
            // HP is clamped at 0, and a loss equal to HP also leaves exactly 0.
            if (loss > HP)
            {
                HP = 0;
            }
            else
            {
                HP -= loss;
            }
        }
        public void GainHP(int gain)
        {
            HP += gain;
            // Healing never raises HP above TrueMaxHP, which includes equipment.
            if (HP > TrueMaxHP())
                HP = TrueMaxHP();
        }
        public void GainMP(int gain)
        {
            MP += gain;
            // MP is capped at TrueMaxMP the same way.
            if (MP > TrueMaxMP())
                MP = TrueMaxMP();
        }
        public void LoseMP(int loss)
        {
            // MP is clamped at 0 the same way as HP.
            if (loss > MP)
            {
                MP = 0;
            }
            else
            {
                MP -= loss;
            }
        }
        /// <summary>
        /// Boosts, tauntlevel, XP and IsInParty are left as they are. InitiateChar sets the boosts
        /// and tauntlevel again.
        /// </summary>
        public void Reset()
        {
            // 999 matches no case in EquipmentEffect, so a reset character gains no equipment
            // bonuses. The constructor's 0 would apply Sword instead.
            WeaponNumber = 999;
            WeaponName = "";
            ArmorName = "";
            ArmorNumber = 999;
            InsanityBoost = 0;
            MPRegenerate = 0;
            //The following  attributes were used from the Biblio Project, the precursor to Biblio of Doom VII
            name = ""; //characters name
            LV = 0; //character level
            Str = 0; //character's strength
            Mag = 0; //character's magic power
            Agi = 0; //character's agility
            Vit = 0; //character's vitality
            HP = 0; //character's current HP
            MaxHP = 0; //character's max HP
            MaxMP = 0; //character's max MP
            MP = 0; //character's current MP
            Def = 0; //character's defense
            MDef = 0; //character's magic defense
            StrKaja = 1;
            MagKaja = 1;
            AgiKaja = 1;
            DefKaja = 1;
            MDefKaja = 1;
            StrPower = 0; //character's strengh affected by equipment
            MagPower = 0; //character's magic power affected by equipment
            AgiPower = 0; //character's agility affected by equipment
            DefPower = 0; //character's defense affected by eqipment
            MDefPower = 0; //character's magic defense affected by equipment
            HPPower = 0; //character's maximum hp affected by equipment
            MPPower = 0; //character's maximum mp affected by equipment
            EarthRes = 1;
            FireRes = 1;
            WaterRes = 1;
            ElecRes = 1;
            DarkRes = 1;
            LightRes = 1;
            Moved = 0; //character's last move
            Defend = 0; //is the character defending or not
            Poison = 0; //is the character affected by poison or not
            Charm = 0; //is the character affected by charm or not
            Stun = 0;//is the character affected by stun or not
            Blind = 0;//is the character affected by blind or not
            Sleep = 0;//is the character affected by sleep or not
            Seal = 0;//is the character affected by seal or not
            Curse = 0;
            Hits = 1; //how many hits the character attacks with per turn
            HitsPower = 0; //how many hits the character can attack with
            Target = 1; //how many people does the character target on a normal attack
            Regenerate = 0; //does the character regenerate every turn
            Nextlevel = 50000; // XP needed for next level
            Will = 0;
            AttackType = 0;

            int num = 0;

            while (num < 50)
            {
                PersonalEffect[num] = 0;
                num++;
            }
            num = 0;
            while (num < 20)
            {
                GroupEffect[num] = 0;
                num++;
            }
            num = 0;
            while (num < 50)
            {
                TechEffect[num] = 0;
                SpellEffect[num] = 0;
                UniteEffect[num] = 0;
                Passive[num] = 0;
                TechName[num] = "";
                SpellName[num] = "";
                UniteName[num] = "";
                PassiveNames[num] = "";
                // UniteTeamMate is cleared here; the constructor leaves it at its default zero.
                UniteTeamMate[num] = 0;
                num++;
            }

        } // end of method
    } // end of class
} // end of namespace
