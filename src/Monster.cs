/*
 * Models one battle enemy as public fields plus helpers that change or read them. CreateMonster is
 * the entry point: it calls Reset, applies shared defaults, derives size and picture from the id,
 * sets per-id stats through Stats and Reward in a large switch, then builds the article strings
 * and fills HP to MaxHP. PersonalEffect and Passive are 50-slot int lists where 0 marks a free
 * slot. The True* methods turn base stats into effective ones through the Kaja multipliers, and
 * LoseHP, GainHP and their MP twins clamp at 0 and at the maxima.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
namespace BoDVIIPC {
	internal class Monster {
		#region Variables
		public string name;
		public int picture;
		public int which;
		/// <summary>
		/// the, The, a and A hold the name with its article in lower and capital case; Proper and
		/// VowelStart build them, and Reset empties them.
		/// </summary>
		public string the;
		public string The;
		public string a;
		public string A;
		public int LV;
		public int Str;
		public int Mag;
		public int Agi;
		public int HP;
		public int MaxHP;
		public int MP;
		public int MaxMP;
		/// <summary>
		/// Vit and Will feed TrueDef and TrueMDef, which floor the product with the matching Kaja
		/// multiplier to an int, and TruePhysRes and TrueMagicRes, which subtract that product from
		/// 1.
		/// </summary>
		public double Vit;
		public double Will;
		/// <summary>
		/// Element and status resistances start at 1 after Reset; CreateMonster, Immune, Flying,
		/// Evil and LetsCurse overwrite them with values such as 0, 0.5, 1.5 or 2.
		/// </summary>
		public double EarthRes;
		public double FireRes;
		public double WindRes;
		public double IceRes;
		public double ElecRes;
		public double DarkRes;
		public double HolyRes;
		public double PhysRes;
		public double MagicRes;
		public double StunRes;
		public double SleepRes;
		public double PoisonRes;
		public double SealRes;
		public double BlindRes;
		public double DeathRes;
		/// <summary>
		/// AIChance is allocated once with the object and only zeroed by Reset, whereas AIName and
		/// AIPower get fresh three-element arrays on every Reset.
		/// </summary>
		public int[] AIChance = new int[3];
		public string[] AIName;
		public int[] AIPower;
		public int NumberAI;
		public int Regenerate;
		public int Hits;
		public int Target;
		public int Counter;
		public bool IsUndead;
		public bool IsDragon;
		public bool IsLovecraft;
		public int Moved;
		public int Defend;
		public int Poison;
		public int Charm;
		public int Stun;
		public int Blind;
		public int Sleep;
		public int Seal;
		public int Death;
		/// <summary>
		/// Curse is tested as a flag: LetsCurse acts only while it is 0, and the True*Res methods
		/// halve protection only when it is exactly 1.
		/// </summary>
		public int Curse;
		/// <summary>
		/// The Kaja fields are stat multipliers where 1 is neutral; Reset sets all five to 1 and
		/// Cure lifts any below 1 back to 1.
		/// </summary>
		public double StrKaja;
		public double MagKaja;
		public double AgiKaja;
		public double DefKaja;
		public double MDefKaja;
		/// <summary>
		/// Both arrays hold effect ids in 50 slots with 0 meaning empty; the add helpers never
		/// store an id that is already present.
		/// </summary>
		public int[] PersonalEffect = new int[50];
		public int[] Passive = new int[50];
		public int xp;
		public int gold;
		public int size;
		public bool sanity;
		public int coordinate;
		/// <summary>
		/// Stats and GainHP set dyingtint and dyingfade to 255 and Reset sets them to 0;
		/// livingstatus is set to 1 by the same two methods.
		/// </summary>
		public byte dyingtint;
		public byte dyingfade;
		public int livingstatus;
		#endregion
		/// <summary>
		/// Running Reset from the constructor gives every new Monster the same baseline that
		/// CreateMonster starts from.
		/// </summary>
		public Monster() {
			Reset();
		}
		#region Status
		/// <summary>
		/// Zeroes Poison, Charm, Stun, Sleep, Blind, Seal, Curse and Death, restores sanity, and
		/// raises each Kaja multiplier below 1 to 1 while leaving boosts above 1: StrKaja 0.75
		/// becomes 1, StrKaja 1.5 stays 1.5.
		/// </summary>
		public void Cure() {
			Poison = 0;
			Charm = 0;
			Stun = 0;
			Sleep = 0;
			Blind = 0;
			Seal = 0;
			Curse = 0;
			Death = 0;
			sanity = true;
			if (StrKaja < 1) {
				StrKaja = 1;
			}
			if (MagKaja < 1) {
				MagKaja = 1;
			}
			if (AgiKaja < 1) {
				AgiKaja = 1;
			}
			if (DefKaja < 1) {
				DefKaja = 1;
			}
			if (MDefKaja < 1) {
				MDefKaja = 1;
			}
		}
		#endregion
		#region Personal Effects
		public void ClearAllPersonalEffect() {
			for (int i = 0; i < 50; i++) {
				PersonalEffect[i] = 0;
			}
		}
		/// <summary>
		/// Clears every matching slot, not only the first one found.
		/// </summary>
		public void RemovePersonalEffect(int effectnum) {
			for (int i = 0; i < 50; i++) {
				if (PersonalEffect[i] == effectnum) {
					PersonalEffect[i] = 0;
				}
			}
		}
		/// <summary>
		/// First scans all 50 slots for the id; if it is absent, stores it in the lowest slot
		/// holding 0. When no slot is 0 the loop stops at 50 and nothing is stored.
		/// </summary>
		public void AddPassive(int whicheffect) {
			int spot = 0;
			bool needspot = true;
			for (int count = 0; count < 50; count++) {
				if (Passive[count] == whicheffect) {
					needspot = false;
				}
			}
			if (needspot == true) {
				while (needspot == true) {
					if (Passive[spot] == 0) {
						Passive[spot] = whicheffect;
						needspot = false;
					}
					spot += 1;
					if (spot == 50) {
						needspot = false;
					}
				}
			}
		}
		/// <summary>
		/// Same placement as AddPassive, applied to PersonalEffect; returns false when the id was
		/// already present and true otherwise.
		/// </summary>
		public bool AddPersonalEffect(int whicheffect) {
			int spot = 0;
			bool worked = true;
			bool needspot = true;
			for (int count = 0; count < 50; count++) {
				if (PersonalEffect[count] == whicheffect) {
					needspot = false;
					worked = false;
				}
			}
			if (needspot == true) {
				while (needspot == true) {
					if (PersonalEffect[spot] == 0) {
						PersonalEffect[spot] = whicheffect;
						needspot = false;
					}
					spot += 1;
					if (spot == 50) {
						needspot = false;
					}
				}
			}
			return worked;
		}
		/// <summary>
		/// Scans all 50 slots without stopping early and reports whether any holds whicheffect; the
		/// True* methods call it for effects 10217, 10219 and 1040.
		/// </summary>
		public bool HasIndividualEffect(int whicheffect) {
			bool hasbuff = false;
			for (int count = 0; count < 50; count++) {
				if (PersonalEffect[count] == whicheffect) {
					hasbuff = true;
				}
			}
			return hasbuff;
		}
		public bool HasPassive(int whichpassive) {
			bool haspassive = false;
			for (int count = 0; count < 50; count++) {
				if (Passive[count] == whichpassive) {
					haspassive = true;
				}
			}
			return haspassive;
		}
		#endregion
		#region Weaknesses
		/// <summary>
		/// While Curse is 0, shifts six element resistances one step: 0 becomes 0.5 and 0.5 becomes
		/// 0.75, and any other value, including the default 1, is left alone. WindRes is not
		/// touched, and Curse is not set here, so two calls move a 0 to 0.5 and then to 0.75.
		/// </summary>
		public void LetsCurse() {
			if (Curse == 0) {
				if (EarthRes == 0) {
					EarthRes = 0.5;
				}
				else {
					if (EarthRes == 0.5) {
						EarthRes = 0.75;
					}
				}
				if (FireRes == 0) {
					FireRes = 0.5;
				}
				else {
					if (FireRes == 0.5) {
						FireRes = 0.75;
					}
				}
				if (IceRes == 0) {
					IceRes = 0.5;
				}
				else {
					if (IceRes == 0.5) {
						IceRes = 0.75;
					}
				}
				if (ElecRes == 0) {
					ElecRes = 0.5;
				}
				else {
					if (ElecRes == 0.5) {
						ElecRes = 0.75;
					}
				}
				if (DarkRes == 0) {
					DarkRes = 0.5;
				}
				else {
					if (DarkRes == 0.5) {
						DarkRes = 0.75;
					}
				}
				if (HolyRes == 0) {
					HolyRes = 0.5;
				}
				else {
					if (HolyRes == 0.5) {
						HolyRes = 0.75;
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Zeroes the stun, sleep, seal, blind and death resistances; PoisonRes is left alone, and
		/// many cases in CreateMonster set it to 0 beside this call.
		/// </summary>
		public void Immune() {
			StunRes = 0;
			SleepRes = 0;
			SealRes = 0;
			BlindRes = 0;
			DeathRes = 0;
		}
		#region AnnotherStat
		/// <summary>
		/// Returns 1 minus a protection fraction: protection is Vit * DefKaja, replaced by 0.9
		/// under effect 10217, raised to at least 0.5 under 10219, and halved when Curse is 1; the
		/// result has a floor of 0.1. Example: Vit 0 gives 1; Vit 0 with 10219 gives 0.5, or 0.75
		/// if also cursed; Vit 3 gives 1 - 3 = -2, clamped to 0.1.
		/// </summary>
		public double TruePhysRes() {
			double total = 0;
			total = Vit * DefKaja;
			if (HasIndividualEffect(10217)) {
				total = 0.9;
			}
			if (HasIndividualEffect(10219)) {
				if (total < 0.5) {
					total = 0.5;
				}
			}
			if (Curse == 1) {
				total = total / 2;
			}
			total = 1 - total;
			if (total < 0.1) {
				total = 0.1;
			}
			return total;
		}
		/// <summary>
		/// Mirrors TruePhysRes using Will and MDefKaja, with the same effect checks, curse halving
		/// and 0.1 floor; Will 0 with MDefKaja 1 returns 1.
		/// </summary>
		public double TrueMagicRes() {
			double total = 0;
			total = Will * MDefKaja;
			if (HasIndividualEffect(10217)) {
				total = 0.9;
			}
			if (HasIndividualEffect(10219)) {
				if (total < 0.5) {
					total = 0.5;
				}
			}
			if (Curse == 1) {
				total = total / 2;
			}
			total = 1 - total;
			if (total < 0.1) {
				total = 0.1;
			}
			return total;
		}
		#endregion
		/// <summary>
		/// Returns the monster to a blank baseline: empty names, multipliers and resistances at 1,
		/// no statuses, size 1, Target 2, Hits 1, one AI, and every effect slot at 0. picture,
		/// which, livingstatus, PhysRes and MagicRes are not touched here; CreateMonster sets
		/// picture and which itself afterwards.
		/// </summary>
		public void Reset() {
			name = "";
			the = "";
			The = "";
			a = "";
			A = "";
			Curse = 0;
			coordinate = 0;
			sanity = true;
			size = 1;
			xp = 0;
			gold = 0;
			Counter = 0;
			Target = 2;
			Hits = 1;
			Regenerate = 0;
			LV = 0;
			Str = 0;
			Mag = 0;
			Agi = 0;
			Vit = 0;
			Will = 0;
			HP = 0;
			MaxHP = 0;
			MaxMP = 0;
			MP = 0;
			StrKaja = 1;
			MagKaja = 1;
			AgiKaja = 1;
			DefKaja = 1;
			MDefKaja = 1;
			EarthRes = 1;
			FireRes = 1;
			IceRes = 1;
			ElecRes = 1;
			DarkRes = 1;
			HolyRes = 1;
			WindRes = 1;
			BlindRes = 1;
			StunRes = 1;
			SleepRes = 1;
			PoisonRes = 1;
			SealRes = 1;
			DeathRes = 1;
			Moved = 0;
			Defend = 0;
			Poison = 0;
			Charm = 0;
			Stun = 0;
			Blind = 0;
			Sleep = 0;
			Seal = 0;
			Death = 0;
			// These new arrays replace any the previous monster used; the loop below then fills
			// them with empty strings and zeros.
			AIName = new string[3];
			AIPower = new int[3];
			NumberAI = 1;
			dyingfade = 0;
			dyingtint = 0;
			IsUndead = false;
			IsDragon = false;
			IsLovecraft = false;
			int counter = 0;
			for (; counter < 3; counter++) {
				AIChance[counter] = 0;
				AIName[counter] = "";
				AIPower[counter] = 0;
			}
			counter = 0;
			for (; counter < 50; counter++) {
				PersonalEffect[counter] = 0;
				Passive[counter] = 0;
			}
		}
		/// <summary>
		/// Sets the core stats, scaling strength and magic to 85% and truncating, so strength 12
		/// becomes 10 (10.2) and 25 becomes 21 (21.25). HP itself is not set here; CreateMonster
		/// copies MaxHP into HP at the end.
		/// </summary>
		public void Stats(string nam, int HealthPoints, int strength, int magic, int agility, double defense, double mdefense) {
			name = nam;
			MaxHP = HealthPoints;
			Str = (int)(strength * 0.85f);
			Mag = (int)(magic * 0.85f);
			Agi = agility;
			Vit = defense;
			Will = mdefense;
			livingstatus = 1;
			dyingtint = 255;
			dyingfade = 255;
		}
		#region "Other Minor Methods"
		/// <summary>
		/// With prop true, all four forms are the bare name; otherwise the article is prefixed,
		/// using an instead of a when vowelstart is true. Example: name Troll gives the Troll, The
		/// Troll, a Troll and A Troll.
		/// </summary>
		public void Proper(bool prop, bool vowelstart) {
			if (prop == true) {
				the = name;
				The = name;
				a = name;
				A = name;
			}
			else {
				the = "the " + name;
				The = "The " + name;
				a = "a " + name;
				A = "A " + name;
				if (vowelstart == true) {
					a = "an " + name;
					A = "An " + name;
				}
				else {
					a = "a " + name;
					A = "A " + name;
				}
			}
		}
		public void VowelStart() {
			a = "an " + name;
			A = "An " + name;
		}
		/// <summary>
		/// Clamps at 0 when the loss exceeds HP, so a 60-point hit on 50 HP leaves 0, not -10.
		/// </summary>
		public void LoseHP(int loss) {
			Sleep = 0; // a hit wakes a sleeping monster
			if (loss > this.HP) {
				this.HP = 0;
			}
			else {
				this.HP = this.HP - loss;
			}
		}
		public void LoseMP(int loss) {
			if (loss > this.MP) {
				this.MP = 0;
			}
			else {
				this.MP = this.MP - loss;
			}
		}
		/// <summary>
		/// Caps at MaxHP (HP 40, MaxHP 50 and gain 20 give 50) and also sets livingstatus back to 1
		/// and the dying tint and fade to 255, so any heal restores those markers.
		/// </summary>
		public void GainHP(int gain) {
			this.HP = this.HP + gain;
			if (this.HP > this.MaxHP) {
				this.HP = this.MaxHP;
			}
			this.dyingtint = 255;
			this.dyingfade = 255;
			livingstatus = 1;
		}
		/// <summary>
		/// Caps at MaxMP the same way; because CreateMonster leaves MaxMP at 0, a positive gain on
		/// a freshly created monster leaves MP at 0.
		/// </summary>
		public void GainMP(int gain) {
			this.MP = this.MP + gain;
			if (this.MP > this.MaxMP) {
				this.MP = this.MaxMP;
			}
		}
		/// <summary>
		/// Floors Str * StrKaja, then scales by 1 + 0.1 * (round - 1) in float and floors again.
		/// Example: Str 10, StrKaja 1.5 and round 3 give 15, a factor of 1.2 and a result of 18;
		/// round 1 leaves the value unchanged.
		/// </summary>
		public int TrueStrength(int round) {
			int Strength;
			Strength = (int)System.Math.Floor(Str * StrKaja);
			round = round - 1;
			double bal;
			bal = 1 + (0.1f * round);
			Strength = (int)System.Math.Floor(Strength * (float)bal);
			return Strength;
		}
		/// <summary>
		/// Same scaling as TrueStrength, applied to Mag and MagKaja, with the factor kept in
		/// double; Mag 20, MagKaja 1 and round 2 give 22.
		/// </summary>
		public int TrueMagic(int round) {
			int Magic;
			Magic = (int)System.Math.Floor(Mag * MagKaja);
			round = round - 1;
			double bal;
			bal = 1 + (0.1 * round);
			Magic = (int)System.Math.Floor(Magic * bal);
			return Magic;
		}
		/// <summary>
		/// Floors Agi * AgiKaja, then multiplies by 1001 when personal effect 1040 is present, so
		/// Agi 30 becomes 30030.
		/// </summary>
		public int TrueAgi(int round) {
			int Agility;
			int multiplier;
			multiplier = 1;
			Agility = (int)System.Math.Floor(Agi * AgiKaja);
			if (HasIndividualEffect(1040) == true) {
				multiplier = multiplier + 1000;
			}
			Agility = Agility * multiplier;
			return Agility;
		}
		/// <summary>
		/// Both defense getters floor base times multiplier: Vit 5 with DefKaja 1.5 gives 7.
		/// </summary>
		public int TrueDef() {
			int Defense;
			Defense = (int)System.Math.Floor(Vit * DefKaja);
			return Defense;
		}
		public int TrueMDef() {
			int MagicDefense;
			MagicDefense = (int)System.Math.Floor(Will * MDefKaja);
			return MagicDefense;
		}
		/// <summary>
		/// Overwrites xp and gold rather than adding to them; Area relies on this to replace a
		/// reward.
		/// </summary>
		public void Reward(int newxp, int newgold) {
			xp = newxp;
			gold = newgold;
		}
		/// <summary>
		/// Sets EarthRes and WindRes outright, replacing whatever CreateMonster chose.
		/// </summary>
		public void Flying() {
			EarthRes = 0.5;
			WindRes = 1.5;
		}
		#endregion
		/// <summary>
		/// Builds a monster from its id. The defaults set before the switch (one Attack AI, MaxHP
		/// 50, Agi 30, Vit 0, xp and gold 1, EarthRes 1.15) survive for ids that call no Stats,
		/// such as 103 or 2005, and EarthRes 1.15 stays unless a case overwrites it.
		/// </summary>
		public void CreateMonster(int whichMonster) {
			Reset();
			AIName[0] = "Attack";
			MaxHP = 50;
			Agi = 30;
			Vit = 0;
			xp = 1;
			gold = 1;
			bool prop = false;
			bool vowelstart = false;
			EarthRes = 1.15;
			which = whichMonster;
			// The thousands band picks size and offsets picture: id 5 gives size 1 and picture 5,
			// 1005 gives size 0 and picture 5, 2005 gives size 2 and 3005 gives size 3; ids of
			// 4000 or more keep size 1 from Reset.
			if (whichMonster < 1000) {
				size = 1;
				picture = whichMonster;
			}
			if (whichMonster >= 1000) {
				if (whichMonster < 2000) {
					size = 0;
					picture = whichMonster - 1000;
				}
			}
			if (whichMonster >= 2000) {
				if (whichMonster < 3000) {
					size = 2;
					picture = whichMonster - 2000;
				}
			}
			if (whichMonster >= 3000) {
				if (whichMonster < 4000) {
					size = 3;
					picture = whichMonster - 3000;
				}
			}
			//Monsters!
			switch (whichMonster) {
				case 0:
					this.Stats("Troll", 50, 12, 0, 70, 3, 3);
					this.Reward(1, 5);
					break;
				case 1:
					this.Stats("Dark Troll", 40, 25, 0, 125, 3, 5);
					this.Reward(5, 7);
					break;
				case 2:
					this.Stats("Bat", 19, 14, 0, 155, 0, 0);
					this.Reward(3, 2);
					// EarthRes 0 here replaces the 1.15 default set before the switch.
					EarthRes = 0;
					break;
				case 3:
					this.Stats("Cave Bat", 155, 45, 0, 200, 5, 5);
					this.Reward(40, 72);
					EarthRes = 0;
					break;
				case 4:
					this.Stats("Chief Troll", 180, 16, 0, 70, 0, 0);
					this.Reward(40, 50);
					break;
				case 5:
					this.Stats("Giant Rat", 10, 9, 0, 115, 3, 0);
					this.Reward(1, 3);
					break;
				case 6:
					this.Stats("Blood Rat", 50, 32, 0, 125, 5, 5);
					this.Reward(10, 15);
					break;
				case 7:
					this.Stats("Beefly", 20, 18, 0, 145, 2, 0);
					this.Reward(3, 6);
					EarthRes = 0;
					break;
				case 8:
					this.Stats("Mystic Fly", 25, 13, 18, 135, 0, 10);
					this.Reward(6, 15);
					EarthRes = 0;
					break;
				case 9:
					this.Stats("Angry Flower", 50, 22, 0, 70, 6, 0);
					this.FireRes = 2;
					this.Reward(4, 10);
					break;
				case 10:
					this.Stats("Evil Flower", 370, 72, 0, 150, 15, 15);
					this.Reward(85, 140);
					this.FireRes = 2;
					break;
				case 11:
					this.Stats("Whompillow", 70, 25, 0, 90, 10, 0);
					this.Reward(6, 8);
					this.FireRes = 2;
					break;
				case 12:
					this.Stats("Fungi", 15, 14, 8, 100, 0, 0);
					this.Reward(2, 5);
					this.FireRes = 2;
					break;
				case 13:
					this.Stats("Crazy Fungi", 140, 35, 0, 145, 10, 10);
					this.Reward(15, 20);
					this.FireRes = 2;
					break;
				case 14:
					this.Stats("Flytrap", 30, 20, 0, 110, 5, 5);
					this.Reward(3, 3);
					this.FireRes = 2;
					break;
				case 15:
					this.Stats("VenusTrap", 80, 36, 0, 120, 5, 5);
					this.Reward(14, 20);
					this.FireRes = 2;
					break;
				case 16:
					this.Stats("Skelegeon", 27, 16, 0, 165, 4, 4);
					this.Reward(3, 4);
					EarthRes = 0;
					break;
				case 17:
					this.Stats("Skeledor", 120, 38, 0, 180, 5, 5);
					this.Reward(17, 25);
					EarthRes = 0;
					break;
				case 18:
					this.Stats("Ogre", 60, 28, 0, 75, 6, 0);
					this.Reward(6, 12);
					break;
				case 19:
					this.Stats("Sturdy Ogre", 175, 50, 0, 120, 10, 0);
					this.Reward(22, 35);
					break;
				case 20:
					this.Stats("Lizardman", 70, 34, 0, 85, 6, 6);
					this.Reward(7, 11);
					break;
				case 21:
					this.Stats("Gatorman", 220, 65, 0, 130, 15, 0);
					this.Reward(36, 50);
					break;
				case 22:
					this.Stats("Dead Toad", 18, 17, 0, 95, 3, 3);
					this.Reward(5, 4);
					this.ElecRes = 2;
					break;
				case 23:
					this.Stats("Skeletoad", 175, 48, 0, 140, 5, 5);
					this.Reward(25, 30);
					this.ElecRes = 2;
					break;
				case 24:
					this.Stats("Fishman", 35, 23, 0, 122, 3, 3);
					this.Reward(3, 7);
					this.ElecRes = 2;
					break;
				case 25:
					this.Stats("Sushiman", 350, 68, 0, 160, 10, 10);
					this.Reward(60, 90);
					this.ElecRes = 2;
					break;
				case 26:
					this.Stats("Zombie", 75, 27, 15, 50, 10, 0);
					this.Reward(11, 20);
					PoisonRes = 0;
					break;
				case 27:
					this.Stats("Puke Zombie", 270, 55, 20, 80, 10, 0);
					this.Reward(30, 43);
					PoisonRes = 0;
					break;
				case 28:
					this.Stats("Ghost", 45, 18, 34, 95, 5, 20);
					this.Reward(8, 14);
					this.IceRes = 0.5;
					break;
				case 29:
					this.Stats("Crow", 36, 23, 0, 165, 0, 0);
					this.Reward(5, 8);
					EarthRes = 0;
					break;
				case 30:
					this.Stats("Master Crow", 175, 58, 0, 210, 10, 10);
					this.Reward(46, 80);
					EarthRes = 0;
					break;
				case 31:
					this.Stats("Skeleton", 60, 32, 0, 125, 8, 8);
					this.Reward(13, 22);
					break;
				case 32:
					this.Stats("Rusty Bones", 150, 52, 0, 125, 10, 5);
					this.Reward(26, 35);
					break;
				case 33:
					this.Stats("Grim Reaper", 500, 50, 0, 145, 6, 6);
					this.Reward(450, 300);
					this.IceRes = 0.5;
					this.Immune();
					break;
				case 34:
					this.Stats("Zombie Wolf", 75, 32, 0, 185, 5, 5);
					this.Reward(15, 23);
					PoisonRes = 0;
					break;
				case 35:
					this.Stats("Ghoul Wolf", 250, 70, 0, 210, 10, 10);
					this.Reward(95, 130);
					PoisonRes = 0;
					break;
				case 36:
					this.Stats("Giant Snake", 85, 35, 0, 135, 5, 5);
					this.Reward(17, 24);
					break;
				case 37:
					this.Stats("Giant Crab", 70, 38, 0, 90, 30, 6);
					this.Reward(19, 28);
					ElecRes = 2;
					this.Immune();
					break;
				case 38:
					this.Stats("Gigas Crab", 600, 120, 0, 110, 150, 20);
					this.Reward(210, 370);
					ElecRes = 2;
					this.Immune();
					break;
				case 39:
					this.Stats("Wolfman", 115, 55, 0, 170, 7, 7);
					this.Reward(20, 35);
					break;
				case 40:
					this.Stats("Giant Spider", 75, 46, 0, 100, 5, 5);
					this.Reward(16, 25);
					break;
				case 41:
					this.Stats("Demon Spider", 280, 75, 0, 180, 10, 10);
					this.Reward(95, 130);
					DarkRes = 0;
					break;
				case 42:
					this.Stats("Oozeman", 95, 25, 30, 60, 33, 0);
					this.Reward(19, 33);
					this.PoisonRes = 0;
					IceRes = 2;
					this.Immune();
					break;
				case 43:
					this.Stats("Swamp Hag", 75, 23, 45, 125, 5, 15);
					this.Reward(18, 40);
					break;
				case 44:
					this.Stats("Jellyfish", 85, 25, 55, 110, 3, 15);
					this.Reward(16, 23);
					this.ElecRes = 0;
					break;
				case 45:
					this.Stats("Ooze Dragon", 6500, 220, 140, 120, 80, 80);
					this.Reward(3900, 6000);
					PoisonRes = 0;
					IceRes = 2;
					this.Immune();
					break;
				case 46:
					this.Stats("Looter", 130, 37, 0, 165, 5, 5);
					this.Reward(19, 35);
					break;
				case 47:
					this.Stats("Brigand", 450, 110, 0, 220, 40, 40);
					this.Reward(312, 500);
					break;
				case 48:
					this.Stats("Devil Looter", 140, 40, 0, 120, 5, 5);
					this.Reward(28, 60);
					break;
				case 49:
					this.Stats("Devil Brigand", 575, 120, 0, 185, 40, 40);
					this.Reward(356, 610);
					break;
				case 50:
					this.Stats("Lost Soul", 110, 35, 0, 100, 0, 30);
					this.Reward(21, 30);
					break;
				case 51:
					this.Stats("Cursed Soul", 400, 90, 0, 185, 10, 10);
					this.Reward(180, 280);
					break;
				case 52:
					this.Stats("Ghost Car", 175, 50, 0, 140, 15, 15);
					this.Reward(32, 50);
					this.PoisonRes = 0;
					this.Immune();
					break;
				case 53:
					this.Stats("Cursed Car", 900, 130, 0, 200, 80, 80);
					this.Reward(345, 550);
					this.PoisonRes = 0;
					this.Immune();
					break;
				case 54:
					this.Stats("Junk Monster", 800, 55, 0, 105, 200, 200);
					this.Reward(1200, 1500);
					this.Immune();
					ElecRes = 2;
					break;
				case 55:
					this.Stats("Cave Dweller", 230, 54, 0, 140, 10, 10);
					this.Reward(60, 85);
					break;
				case 56:
					this.Stats("Imp", 185, 50, 85, 160, 10, 20);
					this.Reward(62, 90);
					break;
				case 57:
					this.Stats("Pyrimp", 450, 85, 85, 150, 10, 10);
					this.Reward(190, 300);
					break;
				case 58:
					this.Stats("Babygon", 210, 70, 60, 155, 10, 10);
					this.Reward(75, 110);
					break;
				case 59:
					this.Stats("Toddlergon", 700, 145, 100, 170, 60, 60);
					this.Reward(350, 600);
					break;
				case 60:
					this.Stats("Dead Dragon", 5500, 80, 82, 160, 20, 20);
					this.Reward(5000, 6000);
					PoisonRes = 0;
					this.Immune();
					DarkRes = 0;
					break;
				case 61:
					this.Stats("Wizard", 270, 62, 98, 165, 10, 40);
					this.Reward(110, 180);
					break;
				case 62:
					this.Stats("Dark Wizard", 550, 130, 175, 155, 20, 200);
					this.Reward(530, 850);
					break;
				case 63:
					this.Stats("Orc Warrior", 290, 78, 0, 180, 20, 20);
					this.Reward(90, 150);
					break;
				case 64:
					this.Stats("Orc Captain", 575, 105, 180, 0, 20, 20);
					this.Reward(214, 400);
					break;
				case 65:
					this.Stats("Bigfoot", 2000, 125, 0, 160, 40, 40);
					this.Reward(400, 600);
					break;
				case 66:
					this.Stats("Sasquatch", 1600, 240, 0, 230, 100, 100);
					this.Reward(1200, 1500);
					this.Immune();
					break;
				case 67:
					this.Stats("Gold Golem", 1700, 170, 0, 180, 1000, 50);
					this.Reward(800, 2000);
					this.PoisonRes = 0;
					this.Immune();
					break;
				case 68:
					this.Stats("Steel Golem", 650, 165, 0, 185, 250, 50);
					this.Reward(490, 800);
					this.Immune();
					this.PoisonRes = 0;
					break;
				case 69:
					this.Stats("Rock Golem", 240, 85, 0, 120, 100, 10);
					this.Reward(105, 190);
					PoisonRes = 0;
					this.Immune();
					break;
				case 70:
					this.Stats("Vampire Bat", 1000, 170, 150, 300, 50, 50);
					this.Reward(680, 900);
					EarthRes = 0;
					DarkRes = 0;
					break;
				case 71:
					this.Stats("Vampire", 300, 60, 88, 150, 20, 20);
					this.Reward(115, 190);
					DarkRes = 0;
					break;
				case 72:
					this.Stats("Knight", 600, 110, 0, 230, 20, 20);
					this.Reward(160, 230);
					break;
				case 73:
					this.Stats("Paladin", 1300, 210, 0, 190, 100, 100);
					this.Reward(770, 1100);
					this.Immune();
					break;
				case 74:
					this.Stats("Escapee", 350, 75, 0, 160, 15, 15);
					this.Reward(90, 100);
					break;
				case 75:
					this.Stats("Executioner", 580, 84, 0, 140, 20, 20);
					this.Reward(125, 180);
					break;
				case 76:
					this.Stats("Armor", 480, 104, 0, 160, 150, 20);
					this.Reward(130, 190);
					this.Immune();
					break;
				case 77:
					this.Stats("Plate Mail", 1500, 190, 0, 140, 500, 50);
					this.Reward(750, 950);
					this.Immune();
					break;
				case 78:
					this.Stats("Usurper", 7500, 100, 0, 180, 50, 50);
					this.Reward(11000, 20000);
					this.Immune();
					break;
				case 79:
					this.Stats("Mutant", 750, 150, 40, 120, 60, 20);
					this.Reward(360, 612);
					this.PoisonRes = 0;
					this.Immune();
					break;
				case 80:
					this.Stats("Turret", 9500, 130, 0, 195, 70, 70);
					this.Reward(14000, 15000);
					this.PoisonRes = 0;
					this.ElecRes = 2;
					this.Immune();
					break;
				case 81:
					this.Stats("Turret", 9500, 130, 0, 195, 70, 70);
					this.Reward(14000, 15000);
					this.PoisonRes = 0;
					this.ElecRes = 2;
					this.Immune();
					break;
				case 82:
					this.Stats("Vulture", 650, 135, 0, 260, 20, 20);
					this.Reward(400, 700);
					break;
				case 83:
					this.Stats("Land Shark", 850, 150, 0, 155, 60, 20);
					this.Reward(420, 750);
					break;
				case 84:
					this.Stats("Sand Monster", 950, 145, 0, 175, 40, 40);
					this.Reward(430, 720);
					break;
				case 85:
					this.Stats("Sand Worm", 1400, 155, 0, 150, 50, 50);
					this.Reward(600, 900);
					break;
				case 86:
					this.Stats("Rock Snake", 900, 170, 0, 145, 70, 50);
					this.Reward(450, 770);
					break;
				case 87:
					this.Stats("Security Bot", 900, 135, 0, 210, 100, 100);
					this.Reward(610, 950);
					this.PoisonRes = 0;
					this.ElecRes = 2;
					this.Immune();
					break;
				case 88:
					this.Stats("Zomborg", 1100, 130, 0, 120, 50, 50);
					this.Reward(700, 1020);
					this.PoisonRes = 0;
					this.Immune();
					break;
				case 89:
					this.Stats("Gas Cloud", 850, 120, 35, 200, 40, 40);
					this.Reward(550, 910);
					PoisonRes = 0;
					this.Immune();
					break;
				case 90:
					this.Stats("Lab Coat", 685, 110, 0, 350, 20, 100);
					this.Reward(540, 850);
					break;
				case 91:
					this.Stats("Sentry", 650, 125, 0, 160, 20, 20);
					this.Reward(520, 800);
					this.Immune();
					PoisonRes = 0;
					break;
				case 92:
					this.Stats("Chem Set", 700, 60, 125, 195, 40, 100);
					this.Reward(555, 920);
					PoisonRes = 0;
					this.Immune();
					break;
				case 93:
					this.Stats("Evil Sara", 3000, 80, 110, 300, 50, 150);
					this.Reward(20000, 12000);
					IceRes = 0;
					this.Immune();
					DarkRes = 0;
					// prop true makes Proper use the bare name with no article, as for the other
					// Evil cases, Death and Ultimate Evil.
					prop = true;
					break;
				case 94:
					this.Stats("Evil Dem", 4000, 130, 0, 170, 80, 80);
					this.Reward(20000, 12000);
					FireRes = 0;
					this.Immune();
					DarkRes = 0;
					prop = true;
					break;
				case 95:
					this.Stats("Evil Erik", 5000, 145, 0, 125, 100, 50);
					this.Reward(20000, 12000);
					PoisonRes = 0;
					this.Immune();
					DarkRes = 0;
					prop = true;
					break;
				case 96:
					this.Stats("Evil Lita", 2500, 80, 160, 195, 50, 50);
					this.Reward(20000, 12000);
					ElecRes = 0;
					EarthRes = 0;
					DarkRes = 0;
					prop = true;
					break;
				case 97:
					this.Stats("Reaper", 550, 110, 0, 165, 30, 30);
					this.Reward(202, 345);
					EarthRes = 0;
					DarkRes = 0;
					PoisonRes = 0;
					break;
				case 98:
					// Stats alone sets no reward, so xp and gold stay at the defaults of 1.
					this.Stats("Harvester", 10, 0, 0, 0, 0, 0);
					break;
				case 99:
					this.Stats("Death", 10, 0, 0, 0, 0, 0);
					prop = true;
					break;
				case 100:
					this.Stats("Reaper", 10, 0, 0, 0, 0, 0);
					this.Reward(202, 345);
					EarthRes = 0;
					DarkRes = 0;
					PoisonRes = 0;
					break;
				case 101:
					this.Stats("Harvester", 10, 0, 0, 0, 0, 0);
					break;
				case 102:
					this.Stats("Death", 10, 0, 0, 0, 0, 0);
					prop = true;
					break;
				// This id lies in the 3000 band, so it already has size 3 and picture 0 before
				// reaching this case.
				case 3000:
					this.Stats("Ultimate Evil", 66666, 240, 270, 250, 100, 100);
					this.Reward(0, 0);
					this.DarkRes = 0;
					this.PoisonRes = 0;
					this.Immune();
					HolyRes = 1.5;
					prop = true;
					break;
				case 104:
					this.Stats("Dragonduck", 70000, 190, 190, 260, 100, 100);
					this.Reward(35000, 50000);
					ElecRes = 2;
					this.Immune();
					break;
				// Area(0) replaces xp with 42 and gold with 0 after Stats.
				case 500:
					this.Stats("Dragonduck", 5, 10, 10, 10, 10, 10);
					Area(0);
					break;
				case 103:
					break;
			}
			// For ids under 1000 picture is set again after the switch: 104 and 500 share picture
			// 106, and every other id uses its own number.
			if (whichMonster < 1000) {
				if (whichMonster == 104 || whichMonster == 500) {
					picture = 106;
				}
				else {
					picture = whichMonster;
				}
			}
			if (whichMonster == 3000) {
				picture = 0;
			}
			// vowelstart is never set to true in this method, so Proper always writes a and A with
			// a; the next line then switches them to an when prop is false and the name begins
			// with a capital A, E, I, O or U, so Ogre becomes an Ogre.
			Proper(prop, vowelstart);
			if (prop == false && name != "" && "AEIOU".IndexOf(name[0]) >= 0) VowelStart();
			// HP is filled last so it matches the MaxHP chosen by whichever case ran; MP stays 0
			// because no case sets MaxMP or MP.
			this.HP = this.MaxHP;
		}
		/// <summary>
		/// Overwrites HolyRes and DarkRes regardless of earlier values.
		/// </summary>
		public void Evil() {
			HolyRes = 1.5;
			DarkRes = 0.5;
		}
		/// <summary>
		/// Overwrites xp with the area's value and gold with 0; area 3 gives xp 1315. Areas outside
		/// 0 to 10 leave the reward unchanged.
		/// </summary>
		public void Area(int area) {
			switch (area) {
				case 0:
					this.Reward(42, 0);
					break;
				case 1:
					this.Reward(111, 0);
					break;
				case 2:
					this.Reward(953, 0);
					break;
				case 3:
					this.Reward(1315, 0);
					break;
				case 4:
					this.Reward(5163, 0);
					break;
				case 5:
					this.Reward(6309, 0);
					break;
				case 6:
					this.Reward(17681, 0);
					break;
				case 7:
					this.Reward(42471, 0);
					break;
				case 8:
					this.Reward(57611, 0);
					break;
				case 9:
					this.Reward(131807, 0);
					break;
				case 10:
					this.Reward(264476, 0);
					break;
			}
		}
	}
}
