/*
 * Runs the turn-based battle screen, one frame at a time. UpdateBattle waits out visual effects,
 * pages battle text and routes input by mySys.modeint. Heroes choose commands slot by slot in
 * menus indexed 4 * slot + k, and each choice is stored in myAttack[slot]. When the last living
 * hero has chosen, StartRound sorts heroes and monsters by agility into turnorder. NextAction then
 * runs one DoAction per confirmed page of text, each confirmation returning through
 * BattleTextDone, and EndOfRound closes each round. Victory pays rewards and runs level-ups one
 * hero at a time before LeaveBattle; Defeat offers a retry or the title.
 */
using System;
using System.Collections.Generic;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // Battle modeint: 0 the "approaches" text, 1 command menus, 2 battle text, 6 escape text,
        // 7 victory, 9 defeat, 11 level-up text, 12 level-up choice.
        // Command menus are myMenu[4 * slot + k]: k 0 commands, 1 techs/spells/unites, 2 allies, 3 enemies (Draw aims at 3).
        public void UpdateBattle()
        {
            // Nothing moves while a visual effect plays. The effects set in DoAction, Victory,
            // NextLevelUp, Defeat and LeaveBattle hold all input until VisualEffect is back to 0.
            if (mySys.VisualEffect != 0)
                return;
            // Round 0 in mode 0 marks a battle not yet set up. StartBattle sets round to 1, so
            // this branch runs once per battle.
            if (mySys.modeint == 0 && mySys.round == 0)
            {
                StartBattle();
                return;
            }
            switch (mySys.modeint)
            {
                case 0:
                case 2:
                case 6:
                case 7:
                case 11:
                    // Confirm pages through the text. line[startLine + maxLines] is the first line
                    // below the visible page: with maxLines 4 and startLine 0 it checks line[4].
                    // If that line holds text, the page moves down by 4; otherwise the text is
                    // done and BattleTextDone chooses what follows from the current modeint.
                    if (controlPressed[5])
                    {
                        if (myTextBox.line[myTextBox.startLine + myTextBox.maxLines] != "")
                            myTextBox.startLine += myTextBox.maxLines;
                        else
                            BattleTextDone();
                    }
                    break;
                case 1:
                    UpdateCommandMenu();
                    break;
                case 9:
                    // With 1-Ups left, confirm retries and cancel gives up to the title. With none
                    // left, only confirm is read and it goes to the title, matching the two
                    // prompts Defeat writes.
                    if (controlPressed[5] && myQuest.OneUp > 0)
                        RetryBattle();
                    else if (controlPressed[5] || (controlPressed[6] && myQuest.OneUp > 0))
                    {
                        mySys.currentmenu = 0;
                        mySys.mode = "Title";
                        mySys.modeint = 0;
                    }
                    break;
                case 12:
                    // In the level-up choice, up and down move the cursor and redraw the
                    // description of the highlighted option.
                    if (controlPressed[0] || controlPressed[1])
                    {
                        myMenu[mySys.currentmenu].MoveCursor(controlPressed[0] ? -1 : 1);
                        DescribeChoice();
                    }
                    if (controlPressed[5])
                    {
                        Menu menu = myMenu[mySys.currentmenu];
                        // levelupwho is a myChar index, not a party slot, so it goes to Learn as
                        // it stands. NextLevelUp then looks for the next pending level.
                        Learn(mySys.levelupwho, menu.choiceints[menu.current + menu.topChoice]);
                        NextLevelUp();
                    }
                    break;
            }
        }

        // After the wipe: the battle's effects cleared and "X approaches!" for each monster, as RetryBattle writes it.
        public void StartBattle()
        {
            ResetBattleStuff();
            List<string> lines = new List<string>();
            for (int i = 0; i < 12; i++)
            {
                // Only monsters with a name get a line, so empty myMonster entries add nothing.
                if (myMonster[i].name != "")
                    lines.Add(myMonster[i].A + " approaches!");
            }
            BattleText(lines);
            // Setting round to 1 keeps UpdateBattle from calling StartBattle again on the next
            // frame.
            mySys.round = 1;
            mySys.combo = 0;
            mySys.escaped = false;
            mySys.modeint = 0;
        }

        public void BattleText(List<string> lines)
        {
            // The box takes exactly eleven lines. Shorter lists are padded with empty strings,
            // which mark the end of the text for the paging in UpdateBattle. Entries past the
            // eleventh are not passed on.
            while (lines.Count < 11)
                lines.Add("");
            myTextBox.Change("", lines[0], lines[1], lines[2], lines[3], lines[4], lines[5], lines[6], lines[7], lines[8], lines[9], lines[10]);
            FitBoxReal();
            myTextBox.name = "";
        }

        public void BattleTextDone()
        {
            switch (mySys.modeint)
            {
                case 0:
                    // The approach text ends with the command menu of the first living hero, since
                    // NextLivingHero(-1) scans from slot 0.
                    ShowCommands(NextLivingHero(-1));
                    break;
                case 2:
                    // The text of each action leads straight to the next action in turnorder.
                    NextAction();
                    break;
                case 6:
                    LeaveBattle();
                    break;
                case 7:
                    NextLevelUp();
                    break;
                case 11:
                    // The level-up menu is rebuilt for the hero and level NextLevelUp just set.
                    myMenu[mySys.currentmenu].Reset();
                    SetLVUpOptions(mySys.levelupwho, myChar[mySys.levelupwho].LV);
                    // A first choice id of 0 is taken as nothing to choose. That hero's level-up
                    // then ends with its text and the next pending level-up follows.
                    if (myMenu[mySys.currentmenu].choiceints[0] == 0)
                        NextLevelUp();
                    else
                    {
                        // Of the first two choices, any with no name is labelled with its stat
                        // text. StatsText gives an empty string unless the option is a 6001 stat
                        // bonus.
                        for (int i = 0; i < 2; i++)
                        {
                            if (myMenu[mySys.currentmenu].choices[i] == "")
                            {
                                SetAttack(mySys.levelupwho, myMenu[mySys.currentmenu].choiceints[i], 1);
                                myMenu[mySys.currentmenu].choices[i] = StatsText(myAttack[16]);
                            }
                        }
                        // All battle menus share this position, so only the active one is set.
                        myMenu[mySys.currentmenu].SetXY(256, 450);
                        mySys.modeint = 12;
                        DescribeChoice();
                    }
                    break;
            }
        }

        /// <summary>
        /// Scans the party slots after slot, passing over entries of 49 and heroes at 0 HP. It
        /// returns 99 when no living hero follows. For example, with slot 1 fallen,
        /// NextLivingHero(0) returns 2.
        /// </summary>
        public int NextLivingHero(int slot)
        {
            for (int i = slot + 1; i < 4; i++)
            {
                if (myQuest.party[i] != 49 && myChar[myQuest.party[i]].HP > 0)
                    return i;
            }
            return 99;
        }

        public void ShowCommands(int slot)
        {
            Character c = myChar[myQuest.party[slot]];
            mySys.currentmenu = 4 * slot;
            Menu menu = myMenu[mySys.currentmenu];
            menu.Reset();
            // Each command's choiceints entry keeps its index in names, so UpdateCommandMenu and
            // DescribeChoice switch on 0-5 whatever is hidden. A hero with no techs or spells and
            // no potions left sees Attack, Unites and Defend, with ids 0, 3 and 4 and bottomChoice
            // 2.
            string[] names = { "Attack", "Techs", "Spells", "Unites", "Defend", "Potion" };
            bool[] shown = { true, c.TechEffect[0] != 0, c.SpellEffect[0] != 0, c.UniteEffect[0] != 0, true, myQuest.healthpotion > 0 };
            int count = 0;
            for (int i = 0; i < 6; i++)
            {
                if (shown[i])
                {
                    menu.choices[count] = names[i];
                    menu.choiceints[count] = i;
                    count++;
                }
            }
            menu.bottomChoice = count - 1;
            menu.SetXY(256, 450);
            // Mode 1 sends each frame's input to UpdateCommandMenu.
            mySys.modeint = 1;
            DescribeChoice();
        }

        // The list a hero's Techs (1), Spells (2) or Unites (3) command opens.
        public void ShowAbilities(int slot, int list)
        {
            Character c = myChar[myQuest.party[slot]];
            int[] effects = list == 1 ? c.TechEffect : list == 2 ? c.SpellEffect : c.UniteEffect;
            string[] names = list == 1 ? c.TechName : list == 2 ? c.SpellName : c.UniteName;
            mySys.currentmenu = 4 * slot + 1;
            Menu menu = myMenu[mySys.currentmenu];
            menu.Reset();
            int count = 0;
            // All 50 entries are scanned and the empty ones (effect 0) are skipped, so the rows
            // hold ability ids in list order. ShowCommands only offers the command when entry 0 is
            // set, so the list is never empty. modeint stays 1.
            for (int i = 0; i < 50; i++)
            {
                if (effects[i] != 0)
                {
                    menu.choices[count] = names[i];
                    menu.choiceints[count] = effects[i];
                    count++;
                }
            }
            menu.bottomChoice = count - 1;
            menu.SetXY(256, 450);
            DescribeChoice();
        }

        // The enemies (k 3: one monster, or one group for 1000) or the allies (k 2) the hero's action may aim at.
        public void ShowTargets(int slot)
        {
            Attack a = myAttack[slot];
            // Only posTarget 1, 2 and 1000 need a chosen target. Other kinds pass the turn on at
            // once, such as the 10, 20 and 100 that DoAction and AimHit treat as all enemies, all
            // allies and random enemies.
            if (a.posTarget != 1 && a.posTarget != 2 && a.posTarget != 1000)
            {
                ShowCommandsAfter(slot);
                return;
            }
            // Ally lists use k 2; single-monster and group lists both use k 3.
            mySys.currentmenu = 4 * slot + (a.posTarget == 2 ? 2 : 3);
            Menu menu = myMenu[mySys.currentmenu];
            menu.Reset();
            int count = 0;
            // validtarget maps each menu row to what it names: a party slot, a monster index or a
            // group number.
            if (a.posTarget == 2)
            {
                // Every filled party slot is listed, fallen heroes included, since only 49 is
                // skipped.
                for (int i = 0; i < 4; i++)
                {
                    if (myQuest.party[i] != 49)
                    {
                        menu.choices[count] = myChar[myQuest.party[i]].name;
                        mySys.validtarget[count++] = i;
                    }
                }
            }
            if (a.posTarget == 1)
            {
                for (int i = 0; i < 12; i++)
                {
                    if (myMonster[i].name != "" && myMonster[i].HP > 0)
                    {
                        menu.choices[count] = myMonster[i].name;
                        mySys.validtarget[count++] = i;
                    }
                }
            }
            if (a.posTarget == 1000)
            {
                DetermineMonsterGroups();
                // The groups come from myBattle after DetermineMonsterGroups. The list stops at
                // the first group of size 0, and each row is named by the group's first member
                // with its count.
                for (int g = 0; g < 12 && myBattle.groupsize[g] > 0; g++)
                {
                    menu.choices[count] = myMonster[myBattle.grouplocations[g, 0]].name + " x" + myBattle.groupsize[g];
                    mySys.validtarget[count++] = g;
                }
            }
            menu.bottomChoice = count - 1;
            menu.SetXY(256, 450);
            DescribeChoice();
        }

        public void UpdateCommandMenu()
        {
            // currentmenu packs the slot and the list kind: menu 9 is slot 2, k 1, an ability
            // list.
            int slot = mySys.currentmenu / 4, k = mySys.currentmenu % 4;
            Menu menu = myMenu[mySys.currentmenu];
            // choice counts rows scrolled off above the visible ones, so it indexes the whole
            // list.
            int choice = menu.current + menu.topChoice;
            Character c = myChar[myQuest.party[slot]];
            if (controlPressed[0] || controlPressed[1])
            {
                menu.MoveCursor(controlPressed[0] ? -1 : 1);
                DescribeChoice();
            }
            // Cancel in a sub-list returns to the slot's commands. In the command menu it goes
            // back to the nearest earlier living hero: the i for which NextLivingHero(i - 1)
            // returns i itself. If there is none, the current menu stays open.
            if (controlPressed[6])
            {
                if (k != 0)
                    ShowCommands(slot);
                else
                {
                    for (int i = slot - 1; i >= 0; i--)
                    {
                        if (NextLivingHero(i - 1) == i)
                        {
                            ShowCommands(i);
                            break;
                        }
                    }
                }
                return;
            }
            if (!controlPressed[5])
                return;
            switch (k)
            {
                case 0:
                    // These cases are the command ids kept in choiceints by ShowCommands, not row
                    // numbers.
                    switch (menu.choiceints[choice])
                    {
                        case 0:
                            // A plain attack takes the hero's own target kind, weapon element,
                            // strength and hits.
                            myAttack[slot].SetUp(0, c.Target, c.AttackType, c.WeaponElement, c.TrueStrength(), c.TrueHits(), 0);
                            myAttack[slot].name = "Attack";
                            ShowTargets(slot);
                            break;
                        case 4:
                            // Defend's posTarget of 3 skips the target list, and special 1 marks
                            // it for DoAction.
                            myAttack[slot].SetUp(0, 3, 3, "", 0, 0, 0);
                            myAttack[slot].name = "Defend";
                            myAttack[slot].special = 1;
                            ShowCommandsAfter(slot);
                            break;
                        case 5:
                            // Potion aims at one ally (posTarget 2), and special 2 makes DoAction
                            // heal and spend a potion.
                            myAttack[slot].SetUp(0, 2, 3, "", 0, 0, 0);
                            myAttack[slot].name = "Potion";
                            myAttack[slot].special = 2;
                            ShowTargets(slot);
                            break;
                        default:
                            // Ids 1-3 open the techs, spells or unites list for this hero.
                            ShowAbilities(slot, menu.choiceints[choice]);
                            break;
                    }
                    break;
                case 1:
                    // MP is only compared here, against the cost now in myAttack[slot]; it is
                    // spent in DoAction when the hero acts. With too little MP the list stays open
                    // and shows a message.
                    SetAttack(myQuest.party[slot], menu.choiceints[choice], 0);
                    if (myAttack[slot].MPCost > c.MP)
                        SetDescription(menu.choices[choice], "Not enough MP!", "", "", "");
                    else
                        ShowTargets(slot);
                    break;
                default:
                    // The row is turned into a slot, monster or group number through validtarget.
                    myAttack[slot].target = mySys.validtarget[choice];
                    if (myAttack[slot].posTarget == 1000)
                    {
                        // For a group, the group's monster indices are copied into grouptargets as
                        // they stand at choosing time.
                        for (int i = 0; i < myBattle.groupsize[myAttack[slot].target]; i++)
                            myAttack[slot].grouptargets[i] = myBattle.grouplocations[myAttack[slot].target, i];
                    }
                    ShowCommandsAfter(slot);
                    break;
            }
        }

        // The next living hero chooses, or when all have chosen the round is fought.
        public void ShowCommandsAfter(int slot)
        {
            if (NextLivingHero(slot) != 99)
                ShowCommands(NextLivingHero(slot));
            else
                StartRound();
        }

        // What the highlighted choice does, in the box beside the menu.
        public void DescribeChoice()
        {
            Menu menu = myMenu[mySys.currentmenu];
            int choice = menu.current + menu.topChoice;
            // Clearing the box first keeps no text from the previous choice.
            SetDescription("", "", "", "", "");
            if (mySys.modeint == 12)
            {
                // In mode 12 the rows are level-up ids of the hero in levelupwho, described from
                // myAttack[16].
                SetAttack(mySys.levelupwho, menu.choiceints[choice], 1);
                DescribeAbility(myAttack[16], menu.choices[choice]);
                return;
            }
            int slot = mySys.currentmenu / 4;
            Character c = myChar[myQuest.party[slot]];
            switch (mySys.currentmenu % 4)
            {
                case 0:
                    switch (menu.choiceints[choice])
                    {
                        case 0:
                            SetDescription("Attack", TargetDescr(c.Target), HitsDescr(c.TrueHits()), c.WeaponElement == "" ? "" : "Element: " + c.WeaponElement);
                            break;
                        case 1:
                            SetDescription("Techs", "Use a technique.");
                            break;
                        case 2:
                            SetDescription("Spells", "Cast a spell.");
                            break;
                        case 3:
                            SetDescription("Unites", "Attack together with an ally.");
                            break;
                        case 4:
                            SetDescription("Defend", "Halves damage taken this round.");
                            break;
                        case 5:
                            SetDescription("Potion", TargetDescr(2), "Heals half of the HP.", "Potions left: " + myQuest.healthpotion);
                            break;
                    }
                    break;
                case 1:
                    // Ability rows are described from myAttack[16], not from the hero's pending
                    // myAttack[slot].
                    SetAttack(myQuest.party[slot], menu.choiceints[choice], 1);
                    DescribeAbility(myAttack[16], menu.choices[choice]);
                    break;
                case 2:
                    // Ally rows hold party slots, which are turned into heroes through
                    // myQuest.party.
                    Character ally = myChar[myQuest.party[mySys.validtarget[choice]]];
                    SetDescription(ally.name, "HP " + ally.HP + "/" + ally.TrueMaxHP());
                    break;
                case 3:
                    // Group rows are described by their target kind only; single monsters show
                    // their current and maximum HP.
                    if (myAttack[slot].posTarget == 1000)
                        SetDescription(menu.choices[choice], TargetDescr(1000));
                    else
                        SetDescription(myMonster[mySys.validtarget[choice]].name, "HP " + myMonster[mySys.validtarget[choice]].HP + "/" + myMonster[mySys.validtarget[choice]].MaxHP);
                    break;
            }
        }

        internal void DescribeAbility(Attack a, string name)
        {
            // A 6001 stat bonus is described by the stats it adds instead of target, hits and MP.
            if (a.which == 6001)
                SetDescription("Stat bonus", StatsText(a));
            else
                SetDescription(name, TargetDescr(a.posTarget), HitsDescr(a.hits), a.MPCost > 0 ? "MP " + a.MPCost : "");
        }

        // What a stat bonus (StatsSetUp) adds, which also names it: Attack.SetUp gives 6xxx no name.
        internal string StatsText(Attack a)
        {
            string[] stats = { "HP", "MP", "Str", "Mag", "Agi", "Vit", "Will" };
            string text = "";
            // The loop condition gives any attack other than 6001 an empty string. For example,
            // statsup {10, 0, 2, 0, 0, 0, 0} gives "HP +10 Str +2", and Trim drops the trailing
            // space.
            for (int i = 0; i < 7 && a.which == 6001; i++)
            {
                if (a.statsup[i] != 0)
                    text += stats[i] + " +" + a.statsup[i] + " ";
            }
            return text.Trim();
        }

        // Monsters choose from their AI lists; everyone still standing acts in order of agility.
        public void StartRound()
        {
            // Actors 0-3 are party slots and 4-15 are monsters 0-11. Anyone at 0 HP or in an empty
            // slot is left out of the round.
            turncount = 0;
            for (int i = 0; i < 16; i++)
            {
                if (ActorHP(i) <= 0)
                    continue;
                // Monsters fix their attack as they are added, at the start of the round.
                if (i >= 4)
                    SetMonsterAttack(i - 4);
                // Insertion sort, highest agility first. The strict < keeps earlier actors ahead
                // on ties, so a hero acts before a monster of equal agility. With slot 0 at Agi
                // 10, slot 1 at 15 and actor 4 at 12, the order is 1, 4, 0.
                int j = turncount++;
                while (j > 0 && ActorAgi(turnorder[j - 1]) < ActorAgi(i))
                {
                    turnorder[j] = turnorder[j - 1];
                    j--;
                }
                turnorder[j] = i;
            }
            // turn indexes turnorder and advances in NextAction.
            turn = 0;
            NextAction();
        }

        public int ActorHP(int actor)
        {
            // A party entry of 49 and an unnamed monster both count as 0 HP, so they never act and
            // never count as standing.
            if (actor < 4)
                return myQuest.party[actor] == 49 ? 0 : myChar[myQuest.party[actor]].HP;
            return myMonster[actor - 4].name == "" ? 0 : myMonster[actor - 4].HP;
        }

        public int ActorAgi(int actor)
        {
            if (actor < 4)
                return myChar[myQuest.party[actor]].TrueAgi();
            // Monster agility is read with the round number, so it can differ between rounds.
            return myMonster[actor - 4].TrueAgi(mySys.round);
        }

        public void SetMonsterAttack(int m)
        {
            Monster monster = myMonster[m];
            // "Attack" is the one AI entry the monsters have.
            myAttack[4 + m].SetUp(0, monster.Target, 0, "", monster.TrueStrength(mySys.round), monster.Hits, 0);
            myAttack[4 + m].name = monster.AIName[0];
        }

        // A living hero, chosen with the weight of TrueTaunt.
        public int TauntTarget()
        {
            // Weighted draw: living heroes with taunts 3 and 1 give a total of 4, so a roll of 0-2
            // returns the first and 3 the second. With a total of 0, Next(0) gives 0, nothing
            // drops below it, and slot 0 is returned.
            int total = 0;
            for (int i = 0; i < 4; i++)
            {
                if (ActorHP(i) > 0)
                    total += myChar[myQuest.party[i]].TrueTaunt();
            }
            int roll = rand.Next(total);
            for (int i = 0; i < 4; i++)
            {
                if (ActorHP(i) > 0)
                {
                    roll -= myChar[myQuest.party[i]].TrueTaunt();
                    if (roll < 0)
                        return i;
                }
            }
            return 0;
        }

        public bool AllDown(bool monsters)
        {
            // Monsters are actors 4-15 and heroes 0-3; the side is down when no actor on it has HP
            // above 0.
            for (int i = monsters ? 4 : 0; i < (monsters ? 16 : 4); i++)
            {
                if (ActorHP(i) > 0)
                    return false;
            }
            return true;
        }

        public void NextAction()
        {
            // Victory is tested first, so if both sides are down at once, the battle is won.
            if (AllDown(true))
            {
                Victory();
                return;
            }
            if (AllDown(false))
            {
                Defeat();
                return;
            }
            // Actors downed since the round began are skipped. Each call runs at most one action
            // and returns; the next call comes from BattleTextDone after that action's text.
            while (turn < turncount)
            {
                int actor = turnorder[turn++];
                if (ActorHP(actor) > 0)
                {
                    DoAction(actor);
                    return;
                }
            }
            // once, after the round's last action
            if (turn++ == turncount && EndOfRound())
                return;
            // Defend and the effect 7 that DoAction adds last one round. The AllDown test above
            // ensures a living hero, so NextLivingHero(-1) is not 99 here.
            mySys.round++;
            for (int i = 0; i < 4; i++)
            {
                myChar[myQuest.party[i]].Defend = 0;
                myChar[myQuest.party[i]].RemovePersonalEffect(7);
            }
            ShowCommands(NextLivingHero(-1));
        }

        public void DoAction(int actor)
        {
            mySys.nextperson = actor;
            Attack a = myAttack[actor];
            List<string> lines = new List<string>();
            // Damage totals per target restart at 0 for each action, since the lines below report
            // them.
            for (int t = 0; t < 12; t++)
                a.damage[t] = 0;
            mySys.modeint = 2;
            if (actor >= 4)
            {
                Monster monster = myMonster[actor - 4];
                // A sleeping monster loses its action; its attack is not used.
                if (monster.Sleep != 0)
                {
                    BattleText(new List<string> { monster.The + " is asleep." });
                    return;
                }
                lines.Add(monster.The + " attacks!");
                // Monsters ignore any stored target and pick a hero by taunt on every action. The
                // hits stop once that hero falls.
                int target = a.target = TauntTarget();
                Character hero = myChar[myQuest.party[target]];
                for (int h = 0; h < a.hits && hero.HP > 0; h++)
                {
                    int dmg = DetermineDamageEnemies(target);
                    hero.LoseHP(dmg);
                    a.damage[target] += dmg;
                }
                // The combo is reset only when damage is actually dealt.
                if (a.damage[target] > 0)
                {
                    // a monster's hit breaks the party's combo
                    mySys.combo = 0;
                    lines.Add(hero.name + " takes " + a.damage[target] + " damage." + (hero.HP == 0 ? " " + hero.name + " falls!" : ""));
                }
                // Effect 5 holds input until it is cleared; the text is set now and waits.
                mySys.VisualEffect = 5;
                mySys.VisualEffectCount = 0;
                BattleText(lines);
                return;
            }
            Character c = myChar[myQuest.party[actor]];
            // MP is spent before any branch, on every hero action, Defend and Potion included
            // (their cost is 0 from SetUp).
            c.LoseMP(a.MPCost);
            lines.Add(c.name + (a.name == "Attack" ? " attacks!" : a.special == 1 ? " defends." : " uses " + a.name + "!"));
            // Branch order matters. 2404 is taken before the healing and damage tests, so its
            // power sets Regenerate, and 2313 and 1309 go to Afflict whatever their power.
            if (a.special == 1)
            {
                c.Defend = 1;
                c.AddPersonalEffect(7);
            }
            else if (a.which == 2404)
                ApplyEffect(a, actor);
            else if (a.which == 2313 || a.which == 1309)
                Afflict(a, lines);
            else if (a.special == 2 || (a.hits == 0 && a.power > 0 && (a.posTarget == 2 || a.posTarget == 20)))
            {
                if (a.special == 2)
                {
                    // the last Potion may have gone to a hero who acted before
                    if (myQuest.healthpotion == 0)
                        a.target = 99;
                    else
                        myQuest.healthpotion--;
                }
                // posTarget 20 heals every filled slot; otherwise only the target slot is healed.
                // Target 99 matches no slot, so a potion that ran out heals nobody and adds no
                // line.
                for (int t = 0; t < 4; t++)
                {
                    Character ally = myChar[myQuest.party[t]];
                    if (myQuest.party[t] != 49 && (a.posTarget == 20 || t == a.target))
                    {
                        // The heal is capped by the missing HP. At 100 maximum HP, a potion heals
                        // min(50, 70) = 50 for a hero at 30 HP, and min(50, 20) = 20 for one at 80
                        // HP.
                        int heal = Math.Min(a.special == 2 ? ally.TrueMaxHP() / 2 : a.power, ally.TrueMaxHP() - ally.HP);
                        ally.GainHP(heal);
                        lines.Add(ally.name + " recovers " + heal + " HP.");
                    }
                }
            }
            else if (a.which == 2204 || a.which == 2205)
            {
                // Escape works only in escapeable battles; the mode 6 text then leads to
                // LeaveBattle.
                if (myBattle.escapeable)
                {
                    lines.Add("The party escapes!");
                    mySys.escaped = true;
                    mySys.modeint = 6;
                }
                else
                    lines.Add("There is no escape!");
            }
            else if (a.power > 0)
            {
                // Rain of Fire and the summons (hits 0) strike once now, and again at each round's end.
                if (a.which == 2104 || a.which == 2114)
                    myBattle.rainoffirepower = a.power;
                // The stored powers strike again in EndOfRound each round. A second cast replaces
                // the stored value; it does not add to it.
                if (a.which == 2310)
                    myBattle.callbats = a.power;
                if (a.which == 2311)
                    myBattle.callwolves = a.power;
                // Max makes hits 0 strike once. The loop stops when all monsters are down, so
                // AimHit always finds a living monster.
                for (int h = 0; h < Math.Max(a.hits, 1) && !AllDown(true); h++)
                {
                    AimHit(a);
                    for (int t = 0; t < 12; t++)
                    {
                        // posTarget 10 strikes each living monster, 1000 any monster listed in
                        // grouptargets, and other kinds only the aimed target.
                        if (myMonster[t].HP > 0 && (a.posTarget == 10 || (a.posTarget == 1000 ? Array.IndexOf(a.grouptargets, t) >= 0 : t == a.target)))
                        {
                            int dmg = DetermineDamage(t);
                            myMonster[t].LoseHP(dmg);
                            a.damage[t] += dmg;
                            // each hit the party lands adds to the combo
                            mySys.combo++;
                        }
                    }
                }
                // One line per monster hit, with its damage totalled over all hits.
                for (int t = 0; t < 12; t++)
                {
                    if (a.damage[t] > 0)
                        lines.Add(myMonster[t].The + " takes " + a.damage[t] + " damage." + (myMonster[t].HP == 0 ? " " + myMonster[t].The + " is defeated!" : ""));
                }
                // Effect 8 holds input until it is cleared.
                mySys.VisualEffect = 8;
                mySys.VisualEffectCount = 0;
            }
            else
                ApplyEffect(a, actor);
            BattleText(lines);
        }

        // A hit of a hero's attack on one monster goes to its target, or the first monster standing once that has fallen;
        // on random enemies (100) each hit picks one, another than the last where it can.
        internal void AimHit(Attack a)
        {
            // Uses the same standing rule as ActorHP, so after the AllDown test in DoAction the
            // list is never empty.
            List<int> living = new List<int>();
            for (int i = 0; i < 12; i++)
            {
                if (myMonster[i].name != "" && myMonster[i].HP > 0)
                    living.Add(i);
            }
            if (a.posTarget == 100)
            {
                // lastrand is set to the previous target's place in the list, or -1 if that
                // monster is gone, before LetsRandom draws a place.
                mySys.lastrand = living.IndexOf(a.target);
                a.target = living[LetsRandom(living.Count)];
            }
            else if (a.target > 11 || myMonster[a.target].HP == 0 || myMonster[a.target].name == "")
                a.target = living[0];
        }

        // At a round's end Regenerate heals each hero standing, and Rain of Fire and the summons strike each monster standing.
        public bool EndOfRound()
        {
            List<string> lines = new List<string>();
            for (int t = 0; t < 4; t++)
            {
                Character c = myChar[myQuest.party[t]];
                // Regeneration is capped by the missing HP: Regenerate 15 on a hero at 90/100
                // heals 10.
                if (ActorHP(t) > 0 && c.Regenerate > 0 && c.HP < c.TrueMaxHP())
                {
                    int heal = Math.Min(c.Regenerate, c.TrueMaxHP() - c.HP);
                    c.GainHP(heal);
                    lines.Add(c.name + " regenerates " + heal + " HP.");
                }
            }
            int[] powers = { myBattle.rainoffirepower, myBattle.callbats, myBattle.callwolves };
            string[] names = { "Rain of Fire", "The bats", "The wolves" };
            for (int p = 0; p < 3; p++)
            {
                // Powers of 0 are skipped, and so is every strike once all monsters are down.
                if (powers[p] == 0 || AllDown(true))
                    continue;
                for (int t = 0; t < 12; t++)
                {
                    // Each named monster is struck for the full stored power.
                    if (myMonster[t].name != "")
                        myMonster[t].LoseHP(powers[p]);
                }
                lines.Add(names[p] + " strikes each enemy for " + powers[p] + " damage.");
            }
            // False tells NextAction to start the next round at once, with no text to confirm.
            if (lines.Count == 0)
                return false;
            BattleText(lines);
            return true;
        }

        // Death fells and Sleep puts to sleep each monster, with its resistance as the chance.
        internal void Afflict(Attack a, List<string> lines)
        {
            for (int t = 0; t < 12; t++)
            {
                Monster m = myMonster[t];
                if (m.name == "" || m.HP == 0)
                    continue;
                // NextDouble lies in [0, 1), and a monster is affected when the roll is below its
                // resistance. With DeathRes 0.25, a roll of 0.1 fells it and 0.6 does not; 0 never
                // affects it and 1 or more always does.
                if (rand.NextDouble() >= (a.which == 2313 ? m.DeathRes : m.SleepRes))
                    lines.Add(m.The + " is not affected.");
                else if (a.which == 2313)
                {
                    // Death sets HP straight to 0 and deals no damage.
                    m.HP = 0;
                    lines.Add(m.The + " is defeated!");
                }
                else
                {
                    m.Sleep = 1;
                    lines.Add(m.The + " falls asleep.");
                }
            }
        }

        // What PersonalEffect[0] holds for the stances, Blessing and Heroics; another effect there moves to a free slot.
        static readonly int[] StanceEffects = { 2, 3, 4, 11, 12, 13, 14 };

        internal void SetStance(Character c, int stance)
        {
            // Slot 0 is always overwritten. If it held 7, stance 11 takes the slot and 7 is added
            // again elsewhere; if it held 12, the old stance is simply replaced.
            int held = c.PersonalEffect[0];
            c.PersonalEffect[0] = stance;
            if (held != 0 && Array.IndexOf(StanceEffects, held) < 0)
                c.AddPersonalEffect(held);
        }

        // The stances, cries, blessings, regeneration and cleansing that the True* methods, the round's end and Cure read.
        internal void ApplyEffect(Attack a, int actor)
        {
            for (int t = 0; t < 4; t++)
            {
                Character ally = myChar[myQuest.party[t]];
                // posTarget 20 reaches every party slot; otherwise only the slot equal to actor,
                // which is the acting hero.
                if (a.posTarget != 20 && t != actor)
                    continue;
                switch (a.which)
                {
                    // The 11xx ids, 1203 and 2115 set stances. 4003 and 4007 are kept under their
                    // own ids and 4006 as 6. 2404 sets Regenerate from its power, the 21xx ids set
                    // GroupEffect levels, and 2203 calls Cure.
                    case 1105: SetStance(ally, 11); break;
                    case 1111: SetStance(ally, 12); break;
                    case 1106: SetStance(ally, 13); break;
                    case 1112: SetStance(ally, 14); break;
                    case 1203: SetStance(ally, 2); break;
                    case 2115: SetStance(ally, 3); break;
                    case 4003: ally.AddPersonalEffect(4003); break;
                    case 4006: ally.AddPersonalEffect(6); break;
                    case 4007: ally.AddPersonalEffect(4007); break;
                    case 2404: ally.Regenerate = a.power; break;
                    case 2105: ally.GroupEffect[1] = 1; break;
                    case 2111: ally.GroupEffect[1] = 2; break;
                    case 2106: ally.GroupEffect[2] = 1; break;
                    case 2112: ally.GroupEffect[2] = 2; break;
                    case 2116: ally.GroupEffect[3] = 2; break;
                    case 2203: ally.Cure(); break;
                }
            }
        }

        // All monsters down: XP, gold and victory MP paid, and the battle counted.
        public void Victory()
        {
            for (int i = 0; i < 4; i++)
            {
                Character c = myChar[myQuest.party[i]];
                // Entries of 49 are skipped; fallen heroes still gain XP and MP.
                if (myQuest.party[i] == 49)
                    continue;
                c.XP += myBattle.xp;
                // Nextlevel counts down the XP still needed, so it can go below 0 here.
                c.Nextlevel -= myBattle.xp;
                // The MP gain is truncated: 80 maximum MP at 0.25 gives 20.
                c.GainMP((int)(c.TrueMaxMP() * c.TrueMPVictory()));
            }
            myQuest.gold += myBattle.gold;
            // Score Attack: each battle won adds its XP to the score.
            if (mySys.gamemode == (int)GameCode.battlewindow)
                myQuest.score += myBattle.xp;
            // Reputation drops by one and stops at 0, only when battle is below 2000 and
            // whichreputation is not 999.
            if (mySys.battle < 2000 && mySys.whichreputation != 999 && myQuest.reputation[mySys.whichreputation] > 0)
                myQuest.reputation[mySys.whichreputation]--;
            BattleText(new List<string> { "Victory! The party gains " + myBattle.xp + " XP and " + myBattle.gold + " gold." });
            // Mode 7 text leads to NextLevelUp when it is confirmed.
            mySys.modeint = 7;
            mySys.VisualEffect = 13;
            mySys.VisualEffectCount = 0;
        }

        // The next level a hero has reached: each level needs half as much XP again as the level before it.
        public void NextLevelUp()
        {
            for (int i = 0; i < 4; i++)
            {
                Character c = myChar[myQuest.party[i]];
                // The first hero by slot with Nextlevel at 0 or below gains one level per call.
                // This runs again after each level-up's text or choice, so several levels and
                // heroes are handled one at a time.
                if (myQuest.party[i] != 49 && c.Nextlevel <= 0)
                {
                    c.LV++;
                    // XP + Nextlevel is the total XP this level needed, and half of it, rounded
                    // up, is added with the overshoot carried over. XP 105 with Nextlevel -5 (100
                    // needed) adds (100 + 1) / 2 = 50, giving Nextlevel 45 and the next level at
                    // 150.
                    c.Nextlevel += (c.XP + c.Nextlevel + 1) / 2;
                    c.MaxHP += c.HPUp;
                    c.MaxMP += c.MPUp;
                    c.GainHP(c.HPUp);
                    c.GainMP(c.MPUp);
                    mySys.levelupwho = myQuest.party[i];
                    // The level-up choice is built in menu 0.
                    mySys.currentmenu = 0;
                    BattleText(new List<string> { c.name + " is now LV " + c.LV + "! Max HP +" + c.HPUp + ", Max MP +" + c.MPUp + "." });
                    mySys.modeint = 11;
                    mySys.VisualEffect = 14;
                    mySys.VisualEffectCount = 0;
                    return;
                }
            }
            // Once no hero has a level pending, the battle ends.
            LeaveBattle();
        }

        // A level-up choice kept where HasAbility and the status pages read it, or its stats added.
        public void Learn(int who, int id)
        {
            Character c = myChar[who];
            // myAttack[16] is reset before the choice is set up and read.
            myAttack[16].Reset();
            SetAttack(who, id, 1);
            Attack a = myAttack[16];
            // id / 1000 picks the kind. 5 is a passive and 6001 a stat bonus; any other 6xxx does
            // nothing, 1 is a tech, 2 a spell and anything else a unite.
            if (id / 1000 == 5)
            {
                c.AddPassive(id);
                DeterminePassiveNames();
                return;
            }
            if (a.which == 6001)
            {
                c.MaxHP += a.statsup[0];
                c.MaxMP += a.statsup[1];
                c.Str += a.statsup[2];
                c.Mag += a.statsup[3];
                c.Agi += a.statsup[4];
                c.Vit += a.statsup[5];
                c.Will += a.statsup[6];
                return;
            }
            // An ability already known is not added twice.
            if (HasAbility(who, id) || id / 1000 == 6)
                return;
            int[] effects = id / 1000 == 1 ? c.TechEffect : id / 1000 == 2 ? c.SpellEffect : c.UniteEffect;
            string[] names = id / 1000 == 1 ? c.TechName : id / 1000 == 2 ? c.SpellName : c.UniteName;
            // The first empty entry (effect 0) takes the ability; ShowAbilities scans all 50
            // entries, so it shows wherever it lands.
            int spot = Array.IndexOf(effects, 0);
            effects[spot] = id;
            names[spot] = a.name;
        }

        public void Defeat()
        {
            if (myQuest.OneUp > 0)
                BattleText(new List<string> { "The party has fallen.", "Confirm: use a 1-Up and retry (" + myQuest.OneUp + " left). Cancel: give up." });
            else
                BattleText(new List<string> { "The party has fallen. No 1-Ups are left.", "Confirm: back to the title." });
            // Mode 9 input is read in UpdateBattle, as the prompts above describe.
            mySys.modeint = 9;
            mySys.VisualEffect = 15;
            mySys.VisualEffectCount = 0;
        }

        // Back to the map after a victory or an escape.
        public void LeaveBattle()
        {
            // Effect 6 holds input as the battle closes, and canMove is cleared along with the
            // menu and modeint.
            DetermineRandomCount();
            mySys.currentmenu = 0;
            mySys.modeint = 0;
            mySys.VisualEffect = 6;
            mySys.VisualEffectCount = 0;
            mySys.canMove = false;
        }
    }
}
