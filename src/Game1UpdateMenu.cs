/*
 * Runs the map's menus one frame at a time: UpdateMenu moves the cursor of the active menu, then
 * hands the chosen row to the handler for the current modeint, and each handler moves between
 * pages by changing mySys.modeint and mySys.currentmenu. The pause menu, party lists, equipment
 * and shop screens share myMenu[0] to myMenu[2], so a list built by ShowPartyMenu or ListEquipment
 * is read back later through its choiceints. fakeChar is scratch: FakeEquip puts one item on it so
 * its name, cost and user can be read, and each call overwrites the last. Saving hands off to
 * storage selector callbacks, and EndSave or CloseMenu return control to walking.
 */
using System;
using Microsoft.Xna.Framework.Storage;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // The map's menus: the pause menu and its pages (0, 7-14, 25-28), saving (1-5, 29; from a save point, the ending,
        // or the pause menu, as the text after saving says), the prompts dialogue opens (15, 16, 21) and the shop (17-20).
        public void UpdateMenu()
        {
            // The cursor moves before choice is taken, so every handler sees the row the cursor
            // rests on after this frame's Up or Down; adding topChoice turns the row on screen
            // into an index into choices and choiceints.
            Menu menu = myMenu[mySys.currentmenu];
            if (controlPressed[0])
                menu.MoveCursor(-1);
            if (controlPressed[1])
                menu.MoveCursor(1);
            int choice = menu.current + menu.topChoice;
            // modeint is read once here, so the Quit test below goes by the page this frame began
            // on, even if a handler has since changed mySys.modeint.
            int modeint = mySys.modeint;
            switch (modeint)
            {
                case 0:
                    UpdatePauseMenu(choice);
                    break;
                case (int)GC.statpage1:
                case (int)GC.techpage:
                case (int)GC.spellpage:
                case (int)GC.itempage:
                case (int)GC.passivepage:
                    UpdateStatus();
                    break;
                case 12:
                case 13:
                case 14:
                    UpdateEquipment(choice);
                    break;
                case 25:
                case 26:
                case 27:
                case 28:
                    UpdatePartyOrder(choice);
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 29:
                    UpdateSave(choice);
                    break;
                case 17:
                case 18:
                case 19:
                case 20:
                    UpdateShop(choice);
                    break;
                // Every other modeint is a prompt (15, 16, 21), and prompts act only on Confirm.
                default:
                    if (controlPressed[5])
                        UpdatePrompt(choice);
                    break;
            }
            // The Quit key closes the pause menu from any of its pages.
            if (controlPressed[9] && (modeint == 0 || modeint >= 7 && modeint <= 14 || modeint >= 25 && modeint <= 28))
                CloseMenu();
        }

        // The prompts dialogue opens: "see the controls?" (16; 21 shows them), then the PC controls pages from 306;
        // whatever is answered, the crystals go to Dr. Dark (15).
        public void UpdatePrompt(int choice)
        {
            // On 16 the first choice only sets modeint 21, so QuickDialogue(306) waits for the
            // next Confirm there; the other choice goes on to QuickDialogue at once.
            switch (mySys.modeint)
            {
                case 15:
                    myMenu[mySys.currentmenu].Reset();
                    QuickDialogue(190);
                    break;
                case 16:
                    myMenu[mySys.currentmenu].Reset();
                    if (choice == 0)
                        mySys.modeint = 21;
                    else
                        QuickDialogue(6);
                    break;
                case 21:
                    myMenu[mySys.currentmenu].Reset();
                    QuickDialogue(306);
                    break;
            }
        }

        /// <summary>
        /// Callers pass the row they came back from (0 Status, 1 Equipment, 2 Party) so the cursor
        /// returns there; compareequipment is cleared here as in CloseMenu, so the shop's
        /// comparison view never carries into the pause menu.
        /// </summary>
        public void ShowPauseMenu(int entry)
        {
            mySys.controlmode = "Menu";
            mySys.currentmenu = 0;
            mySys.compareequipment = false;
            myMenu[0].Reset();
            myMenu[0].UpDown("Status", "Equipment", "Party", "Fight", "Save");
            myMenu[0].SetXY(130, 250);
            myMenu[0].current = entry;
            mySys.modeint = 0;
        }

        /// <summary>
        /// Hands control back to walking; modeint is left as it is, and the next ShowPauseMenu sets
        /// it to 0 again.
        /// </summary>
        public void CloseMenu()
        {
            myMenu[mySys.currentmenu].Reset();
            mySys.currentmenu = 0;
            mySys.compareequipment = false;
            mySys.controlmode = "Move";
        }

        public void UpdatePauseMenu(int choice)
        {
            // Cancel shuts the menu at once; the five rows act only on Confirm.
            if (controlPressed[6])
            {
                CloseMenu();
                return;
            }
            if (!controlPressed[5])
                return;
            switch (choice)
            {
                case 0:
                    mySys.page = 0;
                    ShowPartyMenu((int)GC.statpage1, 150, 150, "");
                    break;
                case 1:
                    ShowPartyMenu(12, 180, 250, "");
                    break;
                case 2:
                    // 49 marks an empty place, the same value party uses for a free slot, so the
                    // order pages start with nobody placed.
                    for (int i = 0; i < 4; i++)
                        mySys.newparty[i] = 49;
                    ShowPartyMenu(25, 180, 250, "Choose the new order of the party.");
                    break;
                case 3:
                    CloseMenu();
                    // forcebattle is set after CloseMenu and before CheckForEvent, so that check
                    // runs with control back in Move and the flag already on.
                    mySys.forcebattle = true;
                    CheckForEvent();
                    break;
                case 4:
                    // The selector returns at once; the work goes on in the
                    // StorageDeviceSelectedreadAll callback once a device is chosen.
                    StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
                    break;
            }
        }

        // The heroes of the party in its order (on the party order pages, those not yet placed), in myMenu[0]:
        // their names shown, their numbers in choiceints.
        public void ShowPartyMenu(int modeint, int x, int y, string text)
        {
            Menu menu = myMenu[0];
            menu.Reset();
            int count = 0;
            for (int i = 0; i < 4; i++)
            {
                int hero = myQuest.party[i];
                // 49 is an empty slot. From page 25 on, Array.IndexOf gives -1 only for heroes not
                // yet in newparty, so each page lists fewer: with party {0, 3, 49, 49} and
                // newparty {3, 49, 49, 49}, only hero 0 is listed.
                if (hero != 49 && (modeint < 25 || Array.IndexOf(mySys.newparty, hero) < 0))
                {
                    menu.choices[count] = myChar[hero].name;
                    menu.choiceints[count] = hero;
                    count++;
                }
            }
            // With nobody left, count is 0 and bottomChoice becomes -1; UpdatePartyOrder reads an
            // empty choices[0] as that case.
            menu.bottomChoice = count - 1;
            menu.SetXY(x, y);
            mySys.currentmenu = 0;
            mySys.modeint = modeint;
            myTextBox.Change("", text);
            FitBoxReal();
        }

        // The status pages of the hero the cursor is on: Left/Right turn through a list six names at a time,
        // then on to the next page.
        public void UpdateStatus()
        {
            Menu menu = myMenu[0];
            // The hero comes from the party list ShowPartyMenu left in myMenu[0]; UpdateMenu has
            // already moved its cursor this frame, which is why Up or Down below also sends page
            // back to the first set.
            int hero = menu.choiceints[menu.current + menu.topChoice];
            string[] list = null;
            // Only the tech, spell and passive pages have a list to page through; statpage1 and
            // itempage leave list null, so Left/Right turn straight to the neighbouring status
            // page.
            switch (mySys.modeint)
            {
                case (int)GC.techpage:
                    list = myChar[hero].TechName;
                    break;
                case (int)GC.spellpage:
                    list = myChar[hero].SpellName;
                    break;
                case (int)GC.passivepage:
                    list = myChar[hero].PassiveNames;
                    break;
            }
            if (controlPressed[0] || controlPressed[1])
                mySys.page = 0;
            if (controlPressed[3])
            {
                // list[page * 6 + 6] is the first name of the next set of six, so the set turns
                // only while more names follow: from page 0 it checks list[6], from page 6
                // list[42], and page stops at 7. Otherwise Right moves to the next status page,
                // which TurnStatusPage opens at its first set.
                if (list != null && mySys.page < 7 && list[mySys.page * 6 + 6] != "")
                    mySys.page++;
                else if (mySys.modeint < (int)GC.passivepage)
                    TurnStatusPage(mySys.modeint + 1);
            }
            if (controlPressed[2])
            {
                // Left first walks back through the sets of six; stepping to the previous status
                // page opens it at its first set, not its last.
                if (mySys.page > 0)
                    mySys.page--;
                else if (mySys.modeint > (int)GC.statpage1)
                    TurnStatusPage(mySys.modeint - 1);
            }
            // Cancel returns to the pause menu with the cursor on Status.
            if (controlPressed[6])
                ShowPauseMenu(0);
        }

        public void TurnStatusPage(int modeint)
        {
            mySys.modeint = modeint;
            mySys.page = 0;
            // The passive list is built as its page is entered, since UpdateStatus reads
            // PassiveNames on every frame there.
            if (modeint == (int)GC.passivepage)
                DeterminePassiveNames();
        }

        // Equipment: the hero (12, myMenu[0]), weapon or armour (13, myMenu[1]), then the items owned (14, myMenu[2]).
        public void UpdateEquipment(int choice)
        {
            if (controlPressed[6])
            {
                // Cancel goes back one level; going back from 13 or 14 does not reset the menus,
                // so each keeps its cursor where it was.
                switch (mySys.modeint)
                {
                    case 12:
                        ShowPauseMenu(1);
                        break;
                    case 13:
                        mySys.currentmenu = 0;
                        mySys.modeint = 12;
                        break;
                    case 14:
                        mySys.currentmenu = 1;
                        mySys.modeint = 13;
                        break;
                }
                return;
            }
            if (!controlPressed[5])
                return;
            // The hero is read from myMenu[0] whichever menu is active, since the hero list stays
            // there while menus 1 and 2 are in use.
            int hero = myMenu[0].choiceints[myMenu[0].current + myMenu[0].topChoice];
            switch (mySys.modeint)
            {
                case 12:
                    myMenu[0].myChoice = myChar[hero].name;
                    myMenu[1].Reset();
                    myMenu[1].UpDown("Weapon", "Armor");
                    myMenu[1].SetXY(180, 250);
                    mySys.currentmenu = 1;
                    mySys.modeint = 13;
                    break;
                case 13:
                    // myMenu[1].current is 0 for Weapon or 1 for Armor, giving first 0 or 20. When
                    // the hero owns nothing usable of that kind the count is 0 and the page stays
                    // on 13 without a message.
                    if (ListEquipment(2, 0, myMenu[1].current * 20, myChar[hero].name) > 0)
                    {
                        mySys.currentmenu = 2;
                        mySys.modeint = 14;
                    }
                    break;
                case 14:
                    // choice indexes myMenu[2], the active menu here. Items below 20 are weapons,
                    // the rest armour; after EquipmentEffect runs for the new piece the page goes
                    // back to Weapon/Armor, and the item list is rebuilt only on the next Confirm
                    // there.
                    int item = myMenu[2].choiceints[choice];
                    if (item < 20)
                        myChar[hero].WeaponNumber = item;
                    else
                        myChar[hero].ArmorNumber = item;
                    myChar[hero].EquipmentEffect(mySys.gamemode == 5);
                    mySys.currentmenu = 1;
                    mySys.modeint = 13;
                    break;
            }
        }

        // fakeChar with item alone on (weapons 0-19, armour 20-39): its name, cost and user.
        public void FakeEquip(int item)
        {
            // Reset comes first so only this one item is on fakeChar when EquipmentEffect runs.
            fakeChar.Reset();
            if (item < 20)
                fakeChar.WeaponNumber = item;
            else
                fakeChar.ArmorNumber = item;
            fakeChar.EquipmentEffect(false);
        }

        // The weapons (first 0) or armour (first 20) of a list into myMenu[which], as EquipmentDescriptions' modes:
        // 0 those owned that the hero uses, 1 those the shop sells (not owned; the prizes costing 10 are found, not sold),
        // 4 those owned that no one wears. Returns how many.
        public int ListEquipment(int which, int mode, int first, string heroName)
        {
            Menu menu = myMenu[which];
            menu.Reset();
            int count = 0;
            // Each call covers one kind: first 0 gives items 0-19, first 20 gives 20-39.
            // equipmentArm is indexed by the armour number itself, 20 to 39, as StartNewGame's
            // equipmentArm[20] shows.
            for (int item = first; item < first + 20; item++)
            {
                bool owned = (item < 20 ? myQuest.equipmentWep[item] : myQuest.equipmentArm[item]) == 1;
                bool worn = false;
                // worn scans all 50 characters, not only the party, so a piece on anyone stays off
                // the sell list.
                for (int i = 0; i < 50; i++)
                    worn = worn || myChar[i].WeaponNumber == item || myChar[i].ArmorNumber == item;
                // FakeEquip runs for every item, so when the loop ends fakeChar holds item first +
                // 19; callers call FakeEquip again before reading it.
                FakeEquip(item);
                bool listed;
                switch (mode)
                {
                    // Mode 0 does not test worn, so pieces already worn are listed too.
                    case 0:
                        listed = owned && fakeChar.EquippedBy == heroName;
                        break;
                    case 1:
                        listed = !owned && fakeChar.EquipmentCost != 10;
                        break;
                    // Any mode other than 0 and 1 lands here; ShowShopList uses 4.
                    default:
                        listed = owned && !worn;
                        break;
                }
                if (listed)
                {
                    menu.choices[count] = item < 20 ? fakeChar.WeaponName : fakeChar.ArmorName;
                    menu.choiceints[count] = item;
                    count++;
                }
            }
            // An empty list leaves bottomChoice -1 and returns 0, which callers test before
            // showing anything.
            menu.bottomChoice = count - 1;
            menu.SetXY(180, 250);
            return count;
        }

        // Party order: each choice takes the next place in newparty; when all are placed it becomes the party.
        public void UpdatePartyOrder(int choice)
        {
            // Cancel drops the partial newparty; party itself is not touched until every hero is
            // placed.
            if (controlPressed[6])
            {
                ShowPauseMenu(2);
                return;
            }
            if (!controlPressed[5])
                return;
            // Page 25 fills newparty[0], page 26 newparty[1] and so on; ShowPartyMenu then lists
            // those still unplaced on the next page.
            mySys.newparty[mySys.modeint - 25] = myMenu[0].choiceints[choice];
            ShowPartyMenu(mySys.modeint + 1, 180, 250, "Choose the new order of the party.");
            // With party {0, 3, 49, 49}: choosing 3 on page 25 and 0 on page 26 leaves nobody for
            // page 27, so party becomes {3, 0, 49, 49}, the 49s kept as empty slots. With four
            // heroes the last choice opens page 29, which ShowPauseMenu replaces at once.
            if (myMenu[0].choices[0] == "")
            {
                for (int i = 0; i < 4; i++)
                    myQuest.party[i] = mySys.newparty[i];
                // InitializePartyLocation runs after party is rewritten, so it works from the new
                // order.
                InitializePartyLocation();
                ShowPauseMenu(2);
            }
        }

        public void UpdateSave(int choice)
        {
            switch (mySys.modeint)
            {
                case 1:
                    // On 1, Confirm on the first row goes to the StorageDeviceSelectedreadAll
                    // callback; Confirm on any other row, or Cancel, leaves the save menus.
                    if (controlPressed[5] && choice == 0)
                        StorageDevice.BeginShowSelector(StorageDeviceSelectedreadAll, null);
                    else if (controlPressed[5] || controlPressed[6])
                        EndSave();
                    break;
                case 3:
                    // UpdateMenu has already moved the cursor, so the descriptions follow the slot
                    // it now rests on.
                    if (controlPressed[0] || controlPressed[1])
                        DetermineSaveDescriptions();
                    if (controlPressed[5])
                    {
                        // The slot is stored before the selector opens, since the
                        // StorageDeviceSelected callback runs later.
                        mySys.whichSave = myMenu[mySys.currentmenu].current;
                        StorageDevice.BeginShowSelector(StorageDeviceSelected, null);
                    }
                    else if (controlPressed[6])
                        EndSave();
                    break;
                default:
                    // Pages 2, 4, 5 and 29 only wait for Confirm or Cancel to leave.
                    if (controlPressed[5] || controlPressed[6])
                        EndSave();
                    break;
            }
        }

        // Out of the save menus: back to walking, or from the ending's save (page 209) on to page 210 and the title.
        public void EndSave()
        {
            if (mySys.page == 209)
            {
                myMenu[mySys.currentmenu].Reset();
                QuickDialogue(210);
            }
            else
                CloseMenu();
        }

        // The shop: its menu (17, myMenu[0]), the items to buy (18) or sell (19) in myMenu[1], and what came of it (20).
        public void UpdateShop(int choice)
        {
            switch (mySys.modeint)
            {
                case 17:
                    // Cancel, or Confirm on the fifth row, leaves the shop; Confirm on rows 0-3
                    // opens the list each names.
                    if (controlPressed[6] || controlPressed[5] && choice == 4)
                        CloseMenu();
                    else if (controlPressed[5])
                        ShowShopList(choice);
                    break;
                case 18:
                case 19:
                    // The Fly control toggles the comparison only while buying (18); selling never
                    // compares.
                    if (controlPressed[8] && mySys.modeint == 18)
                        mySys.compareequipment = !mySys.compareequipment;
                    // Cancel is tested before Confirm, so pressing both in one frame backs out
                    // without buying or selling.
                    if (controlPressed[6])
                    {
                        mySys.compareequipment = false;
                        mySys.currentmenu = 0;
                        mySys.modeint = 17;
                        myTextBox.Change("", "What would you like to buy?");
                        FitBoxReal();
                    }
                    else if (controlPressed[5])
                        BuyOrSell(myMenu[1].choiceints[choice]);
                    else if (controlPressed[0] || controlPressed[1] || controlPressed[8])
                        DescribeShopItem();
                    break;
                case 20:
                    // After the result, the list is rebuilt from the shop menu's row, so a piece
                    // just bought (now owned) or sold (now not owned) drops out of it, or the
                    // sold-out or nothing-to-sell message shows.
                    if (controlPressed[5] || controlPressed[6])
                        ShowShopList(myMenu[0].current + myMenu[0].topChoice);
                    break;
            }
        }

        // Buy Weapons, Buy Armor, Sell Weapons, Sell Armor.
        public void ShowShopList(int choice)
        {
            // Rows 0 and 1 buy (mode 1), rows 2 and 3 sell (mode 4); choice % 2 picks weapons or
            // armour, so row 3 lists armour from 20 that is owned and unworn.
            int mode = choice < 2 ? 1 : 4;
            // The shop menu is made active first, so an empty list leaves it in place with the
            // message beside it.
            mySys.currentmenu = 0;
            mySys.modeint = 17;
            if (ListEquipment(1, mode, choice % 2 * 20, "") == 0)
            {
                myTextBox.Change("", mode == 1 ? "Sorry, that's all sold out!" : "You have nothing to sell.");
                FitBoxReal();
                return;
            }
            mySys.currentmenu = 1;
            mySys.modeint = mode == 1 ? 18 : 19;
            DescribeShopItem();
        }

        // The item under the cursor with its price, or, comparing, what its user wears now.
        public void DescribeShopItem()
        {
            Menu menu = myMenu[1];
            int item = menu.choiceints[menu.current + menu.topChoice];
            string name = menu.choices[menu.current + menu.topChoice];
            if (mySys.compareequipment)
            {
                // FakeEquip gives who can use the item; only myChar[0] to myChar[3] are matched,
                // and if none of them has that name, name stays empty.
                FakeEquip(item);
                name = "";
                for (int i = 0; i < 4; i++)
                {
                    if (myChar[i].name == fakeChar.EquippedBy)
                        name = item < 20 ? myChar[i].WeaponName : myChar[i].ArmorName;
                }
                EquipmentDescriptions(0, name);
            }
            else
                EquipmentDescriptions(mySys.modeint == 18 ? 1 : 4, name);
        }

        public void BuyOrSell(int item)
        {
            // FakeEquip gives the name and cost; owned points at the weapon or armour array, so
            // one index write marks the piece.
            FakeEquip(item);
            string name = item < 20 ? fakeChar.WeaponName : fakeChar.ArmorName;
            int[] owned = item < 20 ? myQuest.equipmentWep : myQuest.equipmentArm;
            if (mySys.modeint == 19)
            {
                // Selling pays a third of the cost, rounded down by integer division: cost 100
                // gives 33.
                myQuest.gold += fakeChar.EquipmentCost / 3;
                owned[item] = 0;
                myTextBox.Change("", "Sold the " + name + " for " + fakeChar.EquipmentCost / 3 + " gold.");
            }
            else if (myQuest.gold < fakeChar.EquipmentCost)
                myTextBox.Change("", "You don't have enough gold for the " + name + ".");
            else
            {
                myQuest.gold -= fakeChar.EquipmentCost;
                owned[item] = 1;
                myTextBox.Change("", "Bought the " + name + "!");
            }
            FitBoxReal();
            // Every outcome, even a refused purchase, goes to 20, where Confirm or Cancel rebuilds
            // the list.
            mySys.compareequipment = false;
            mySys.modeint = 20;
        }
    }
}
