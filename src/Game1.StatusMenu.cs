/*
 * Builds the text shown while the player hovers over equipment, draws the character status panel
 * and the active menu box, and keeps some party data in sync. EquipmentDescriptions turns an item
 * name into an index and equips it on a freshly reset fakeChar. It then reads that character's
 * power fields to compose up to five text lines for myTextBox. LetsStatus and DrawMenu both read
 * myMenu[mySys.currentmenu], so the highlighted choice and its scroll offset decide which
 * character the status panel shows. DeterminePassiveNames uses myAttack[16] as a scratch entry to
 * look up passive ability names. SwitchFloorsParty either moves the viewed floor or steps the
 * followers' floors one place toward the leader.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Equipment Description STUFF ########################################

        // This is a function that creates text to be displayed
        // in the text box while the player is hovering over
        // a certain weapon or armor.
        public void EquipmentDescriptions(int mode, string equi)
        {
            // Five slots are used: item name, stat bonuses, special properties, who can use it,
            // and price. The last three lines can shift up by one when there are no special
            // properties.
            string[] temptext = new string[5];
            // Index of the first free line after the property line; it is set once the property
            // text is known.
            int nextline = 0;

            // Clear,
            for (int i = 0; i < 5; i++)
            {
                // The loop starts each slot as an empty string so the += appends below build from
                // nothing.
                temptext[i] = "";
            }

            // Convert the string of the weapon to
            // a value in my values.
            int numequip = 999;
            // Each name is checked in turn, and the last match wins. A name not in this list keeps
            // 999, which is 20 or more, so it goes down the armor branch below.
            if (equi == "Sword")
            {
                // Indices 0-19 are weapons in groups of five per weapon family. Indices 20-39 are
                // shields, rings, glasses and suits, also in groups of five.
                numequip = 0;
            }
            if (equi == "Iron Sword")
            {
                numequip = 1;
            }
            if (equi == "Katana")
            {
                numequip = 2;
            }
            if (equi == "Giant Sword")
            {
                numequip = 3;
            }
            if (equi == "Excalibur")
            {
                numequip = 4;
            }
            if (equi == "Staff")
            {
                numequip = 5;
            }
            if (equi == "Mystic Staff")
            {
                numequip = 6;
            }
            if (equi == "Death Staff")
            {
                numequip = 7;
            }
            if (equi == "Merlin Staff")
            {
                numequip = 8;
            }
            if (equi == "Caduceus")
            {
                numequip = 9;
            }
            if (equi == "Handgun")
            {
                numequip = 10;
            }
            if (equi == "Shotgun")
            {
                numequip = 11;
            }
            if (equi == "Rifle")
            {
                numequip = 12;
            }
            if (equi == "SMG")
            {
                numequip = 13;
            }
            if (equi == "Laser Gun")
            {
                numequip = 14;
            }
            if (equi == "Axe")
            {
                numequip = 15;
            }
            if (equi == "Hideous Axe")
            {
                numequip = 16;
            }
            if (equi == "Bloody Axe")
            {
                numequip = 17;
            }
            if (equi == "Giant Axe")
            {
                numequip = 18;
            }
            if (equi == "Chainsaw Axe")
            {
                numequip = 19;
            }
            if (equi == "Bronze Shield")
            {
                numequip = 20;
            }
            if (equi == "Iron Shield")
            {
                numequip = 21;
            }
            if (equi == "Mirror Shield")
            {
                numequip = 22;
            }
            if (equi == "Energy Shield")
            {
                numequip = 23;
            }
            if (equi == "Aegis")
            {
                numequip = 24;
            }
            if (equi == "Pretty Ring")
            {
                numequip = 25;
            }
            if (equi == "Strong Ring")
            {
                numequip = 26;
            }
            if (equi == "Health Ring")
            {
                numequip = 27;
            }
            if (equi == "Speed Ring")
            {
                numequip = 28;
            }
            if (equi == "Magic Ring")
            {
                numequip = 29;
            }
            if (equi == "Glasses")
            {
                numequip = 30;
            }
            if (equi == "Geek Glasses")
            {
                numequip = 31;
            }
            if (equi == "Heart Glasses")
            {
                numequip = 32;
            }
            if (equi == "Cute Glasses")
            {
                numequip = 33;
            }
            if (equi == "IQ Glasses")
            {
                numequip = 34;
            }
            if (equi == "Suit")
            {
                numequip = 35;
            }
            if (equi == "Fancy Suit")
            {
                numequip = 36;
            }
            if (equi == "Silver Suit")
            {
                numequip = 37;
            }
            if (equi == "Gold Suit")
            {
                numequip = 38;
            }
            if (equi == "Platinum Suit")
            {
                numequip = 39;
            }

            // Then equip the value to the fake character.
            fakeChar.Reset(); // Reset the fake character so everything is nice and fresh!
            if (numequip < 20)
            {
                // Put the weapon on whatever slot here:
                fakeChar.WeaponNumber = numequip;
            }
            else
            {
                // Put the armor on whatever slot here:
                fakeChar.ArmorNumber = numequip;
            }
            // Equip this and find out what stats it gives them.
            if (mySys.gamemode == 5)
            {
                // The flag passed to EquipmentEffect is true only when mySys.gamemode equals 5.
                // Either way, the call fills fakeChar's power and property fields that are read
                // below.
                fakeChar.EquipmentEffect(true);
            }
            else
            {
                fakeChar.EquipmentEffect(false);
            }

            // Now that I have the stats of this item, move
            // on to the stat text!
            
            // Check if they are equipping this piece or buying it
            // so that you can show what is currently equipped.
            if (mySys.compareequipment == true)
            {
                temptext[0] = "Currently Equipped: ";
            }
            if (numequip < 20)
            {
                temptext[0] += fakeChar.WeaponName;
            }
            else
            {
                temptext[0] += fakeChar.ArmorName;
            }

            // Stat powers:
            bool first = true;
            if (fakeChar.StrPower != 0)
            {
                temptext[1] += "Str +";
                temptext[1] += Convert.ToString(fakeChar.StrPower);
                first = false;
            }
            if (fakeChar.MagPower != 0)
            {
                if (first == false)
                {
                    temptext[1] += ", ";
                }
                temptext[1] += "Mag +";
                temptext[1] += Convert.ToString(fakeChar.MagPower);
                first = false;
            }
            if (fakeChar.AgiPower != 0)
            {
                if (first == false)
                {
                    temptext[1] += ", ";
                }
                temptext[1] += "Agi +";
                temptext[1] += Convert.ToString(fakeChar.AgiPower);
                first = false;
            }
            if (fakeChar.DefPower > 0)
            {
                if (first == false)
                {
                    temptext[1] += ", ";
                }
                if (fakeChar.DefPower > 0)
                {
                    temptext[1] += "Vit +";
                    temptext[1] += Convert.ToString(fakeChar.DefPower);
                    first = false;
                }
            }
            // Will is the only stat that can print a negative value. A negative number already
            // carries its own minus sign, so the "+" is left off, giving for example "Will -5".
            if (fakeChar.MDefPower != 0)
            {
                if (first == false)
                {
                    temptext[1] += ", ";
                }
                if (fakeChar.MDefPower >= 0)
                {
                    temptext[1] += "Will +";
                }
                else
                {
                    temptext[1] += "Will ";
                }
                temptext[1] += Convert.ToString(fakeChar.MDefPower);
                first = false;
            }

            // Other Properties #####################

            first = true;
            if (fakeChar.AttackType == 2)
            {
                temptext[2] += "Ignores defense.";
                first = false;
            }
            if (fakeChar.UndeadBoostEq != 0)
            {
                temptext[2] += "+100% damage to undead.";
                first = false;
            }
            if (fakeChar.MPVictoryEq != 0)
            {
                temptext[2] += "Regenerate MP after battle.";
                first = false;
            }
            if (fakeChar.DarkBoostEq != 0)
            {
                temptext[2] += "Dark +50%.";
                first = false;
            }
            if (fakeChar.InsaneBoostEq != 0)
            {
                temptext[2] += "+50% damage to insane.";
                first = false;
            }
            if (fakeChar.AquaBoostEq != 0)
            {
                temptext[2] += "Water/Ice +50%.";
                first = false;
            }
            if (fakeChar.PoisBoostEq != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Poison +50%.";
                first = false;
            }
            if (fakeChar.HealBoostEq != 0)
            {
                temptext[2] += "Heal +50%.";
                first = false;
            }
            // An empty WeaponElement string means no element, so nothing is added.
            if (fakeChar.WeaponElement != "")
            {
                temptext[2] += fakeChar.WeaponElement + " added to attack.";
                first = false;
            }
            if (fakeChar.HitsPower != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Hit +" + Convert.ToString(fakeChar.HitsPower) + ".";
                first = false;
            }
            // Target is compared against three codes: 100 gives random target, 10 gives all
            // enemies, and 1000 gives one group. Any other value adds no targeting text.
            if (fakeChar.Target == 100)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Random target.";
                first = false;
            }
            if (fakeChar.Target == 10)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Targets all enemies.";
                first = false;
            }
            if (fakeChar.Target == 1000)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Targets 1 group.";
                first = false;
            }
            if (fakeChar.WeaponAilment != "")
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                // The chance value is concatenated as written, for example "25% chance of
                // inflicting " followed by the ailment name.
                temptext[2] += fakeChar.WeaponAilmentChance + "% chance of inflicting " + fakeChar.WeaponAilment + ".";
                first = false;
            }
            if (fakeChar.LightBoostEq != 0)
            {
                temptext[2] += "Light +50%.";
                first = false;
            }
            if (fakeChar.MDefPower < 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Drops Will to 0.";
                first = false;
            }
            if (fakeChar.HPPower != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Max HP +" + Convert.ToString(fakeChar.HPPower) + ".";
                first = false;
            }
            if (fakeChar.MPPower != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Max MP +" + Convert.ToString(fakeChar.MPPower) + ".";
                first = false;
            }
            if (fakeChar.FireBoostEq != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Fire +50%.";
                first = false;
            }
            if (fakeChar.ElecBoostEq != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Elec +50%.";
                first = false;
            }
            if (fakeChar.WindBoostEq != 0)
            {
                if (first == false)
                {
                    temptext[2] += " ";
                }
                temptext[2] += "Wind +50%.";
                first = false;
            }

            // If there are no special properties, the usable-by and price lines move up to slot 2.
            // Otherwise they start at slot 3.
            if (temptext[2] == "")
            {
                nextline = 2;
            }
            else
            {
                nextline = 3;
            }
            // With properties and a usable-by line, the price lands in slot 4, the last one.
            // Without properties, usable-by takes slot 2 and the price takes slot 3.
            if (fakeChar.EquippedBy != "")
            {
                temptext[nextline] = "Can be used by " + fakeChar.EquippedBy;
                nextline++;
            }
            // Mode 1 shows a purchase price and mode 4 shows a sell price. Any other mode adds no
            // price line.
            switch (mode)
            {
                case 1:
                    temptext[nextline] = "Purchase Cost: " + Convert.ToString(fakeChar.EquipmentCost);
                    break;
                case 4:
                    // The sell price is a third of the cost using integer division, so a cost of
                    // 100 sells for 33. This overwrites fakeChar.EquipmentCost, which the Reset at
                    // the start of the next call starts fresh.
                    fakeChar.EquipmentCost = fakeChar.EquipmentCost / 3;
                    temptext[nextline] = "Sell Price: " + Convert.ToString(fakeChar.EquipmentCost);
                    break;
            }
            // Now change the textbox.
            myTextBox.Change("", temptext[0], temptext[1], temptext[2], temptext[3], temptext[4]);
            // FitBoxReal is called after the text box content changes.
            FitBoxReal();

        }
        #endregion
        #region STATUS MENU ######################################################
        /// <summary>
        /// Draws the status screen for the character highlighted in the current menu. It shows gold
        /// (plus score in battle), the portrait with level, HP, MP and XP to next level, and a
        /// lower section chosen by mySys.modeint.
        /// </summary>
        public void LetsStatus()
        {
            int ChosenChar = 0;
            int xmover = 0;
            Vector2 dim;
            string temptext = "";


            // This starts as the cursor row. It is replaced below by a character index if the
            // highlighted choice is one of the four known names.
            ChosenChar = myMenu[mySys.currentmenu].current;

            // Draw Gold, and if its battle, score.
            DrawRectangle(150, 480, 200, 60, 0);
            // Each value box sits under its label box. Numbers are right-aligned by subtracting
            // their measured width from a right edge, so a 40 px wide gold amount is drawn at x =
            // 300.
            DrawRectangle(150, 540, 200, 60, 0);
            DrawText(font, "Gold", new Vector2(195, 480), Color.White);
            temptext = Convert.ToString(myQuest.gold);
            dim = font.MeasureString(temptext);
            xmover = (int)dim.X;
            DrawText(font, temptext, new Vector2(340 - xmover, 540), Color.White);

            // The score boxes are drawn only in the battle window, stacked directly above the gold
            // boxes.
            if (mySys.gamemode == (int)GameCode.battlewindow)
            {
                DrawRectangle(150, 360, 200, 60, 0);
                DrawRectangle(150, 420, 200, 60, 0);
                DrawText(font, "Score", new Vector2(185, 360), Color.White);
                temptext = Convert.ToString(myQuest.score);
                dim = font.MeasureString(temptext);
                xmover = (int)dim.X;
                DrawText(font, temptext, new Vector2(340 - xmover, 420), Color.White);
            }

            #region Pictures + Levels
            DrawRectangle(450, 150, 550, 450, 0);
            // The choice is looked up at cursor plus topChoice so a scrolled list still resolves
            // the right name. If the name matches none of the four, ChosenChar stays the raw
            // cursor row and is used as the myChar index unchanged.
            if (myMenu[mySys.currentmenu].choices[ChosenChar + myMenu[mySys.currentmenu].topChoice] == "DEM")
            {
                ChosenChar = 0;
            }
            else if (myMenu[mySys.currentmenu].choices[ChosenChar + myMenu[mySys.currentmenu].topChoice] == "SARA")
            {
                ChosenChar = 1;
            }
            else if (myMenu[mySys.currentmenu].choices[ChosenChar + myMenu[mySys.currentmenu].topChoice] == "LITA")
            {
                ChosenChar = 2;
            }
            else if (myMenu[mySys.currentmenu].choices[ChosenChar + myMenu[mySys.currentmenu].topChoice] == "ERIK")
            {
                ChosenChar = 3;
            }

            // Only indices 0-3 get a portrait and name. Any other ChosenChar draws neither, though
            // the numbers below still use it.
            switch (ChosenChar)
            {
                case 0:
                    spriteBatch.Draw(SpDemP1, new Vector2(453, 152), Color.White);
                    DrawText(font, "DEM", new Vector2(630, 150), Color.White);
                    break;
                case 1:
                    spriteBatch.Draw(SpSaraP1, new Vector2(453, 152), Color.White);
                    DrawText(font, "SARA", new Vector2(630, 150), Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(SpLitaP1, new Vector2(453, 152), Color.White);
                    DrawText(font, "LITA", new Vector2(630, 150), Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(SpErikP1, new Vector2(453, 152), Color.White);
                    DrawText(font, "ERIK", new Vector2(630, 150), Color.White);
                    break;
            }

            // Draw the textures on the box.
            spriteBatch.Draw(SpStatusBoxPictureBoundary, new Vector2(613, 152), Color.White);
            spriteBatch.Draw(SpStatusBoxDivider, new Vector2(450, 312), Color.White);

            // The level, HP, MP and XP lines are right-aligned to x = 980 and spaced 37 px apart
            // starting at y = 150.
            temptext = "LV " + Convert.ToString(myChar[ChosenChar].LV);
            dim = font.MeasureString(temptext);
            xmover = (int)dim.X;
            DrawText(font, temptext, new Vector2(980 - xmover, 150), Color.White);

            // HP is shown as current over TrueMaxHP, not over a raw max value; MP below does the
            // same with TrueMaxMP.
            temptext = Convert.ToString(myChar[ChosenChar].HP) + "/" + Convert.ToString(myChar[ChosenChar].TrueMaxHP());
            dim = font.MeasureString(temptext);
            xmover = (int)dim.X;
            DrawText(font, "HP", new Vector2(630, 150 + 37), Color.White);
            DrawText(font, temptext, new Vector2(980 - xmover, 150 + 37), Color.White);

            temptext = Convert.ToString(myChar[ChosenChar].MP) + "/" + Convert.ToString(myChar[ChosenChar].TrueMaxMP());
            dim = font.MeasureString(temptext);
            xmover = (int)dim.X;
            DrawText(font, "MP", new Vector2(630, 150 + 74), Color.White);
            DrawText(font, temptext, new Vector2(980 - xmover, 150 + 74), Color.White);

            temptext = Convert.ToString(myChar[ChosenChar].Nextlevel) + " XP";
            dim = font.MeasureString(temptext);
            xmover = (int)dim.X;
            DrawText(font, "Next LV", new Vector2(630, 150 + 111), Color.White);
            DrawText(font, temptext, new Vector2(980 - xmover, 150 + 111), Color.White);
            #endregion
            #region Page 1 ########################################################################
            int row;
            // mySys.modeint picks the lower section: stats, techniques, spells, items or passives.
            // Any other value draws only the upper part.
            switch (mySys.modeint)
            {
                case (int)GC.statpage1:
                    DrawText(font, "Strength", new Vector2(465, 310), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Str);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(825 - xmover, 310), Color.White);
                    DrawText(font, "=>", new Vector2(860, 310), Color.White);
                    // Each stat row shows the base value right-aligned at 825, then "=>", then
                    // base plus the equipment bonus right-aligned at 980. For example, Str 12 with
                    // StrPower 3 shows "12 => 15".
                    temptext = Convert.ToString(myChar[ChosenChar].Str + myChar[ChosenChar].StrPower);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(980 - xmover, 310), Color.White);

                    DrawText(font, "Magic", new Vector2(465, 310 + 37), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Mag);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(825 - xmover, 310 + 37), Color.White);
                    DrawText(font, "=>", new Vector2(860, 310 + 37), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Mag + myChar[ChosenChar].MagPower);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(980 - xmover, 310 + 37), Color.White);

                    DrawText(font, "Agility", new Vector2(465, 310 + 74), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Agi);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(825 - xmover, 310 + 74), Color.White);
                    DrawText(font, "=>", new Vector2(860, 310 + 74), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Agi + myChar[ChosenChar].AgiPower);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(980 - xmover, 310 + 74), Color.White);

                    DrawText(font, "Vitality", new Vector2(465, 310 + 111), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Vit);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(825 - xmover, 310 + 111), Color.White);
                    DrawText(font, "=>", new Vector2(860, 310 + 111), Color.White);
                    // Vitality's bonus column adds DefPower, the same field EquipmentDescriptions
                    // labels "Vit".
                    temptext = Convert.ToString(myChar[ChosenChar].Vit + myChar[ChosenChar].DefPower);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(980 - xmover, 310 + 111), Color.White);

                    DrawText(font, "Will", new Vector2(465, 310 + 148), Color.White);
                    temptext = Convert.ToString(myChar[ChosenChar].Will);
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(825 - xmover, 310 + 148), Color.White);
                    DrawText(font, "=>", new Vector2(860, 310 + 148), Color.White);
                    // The Will total is clamped at 0. Will 4 with MDefPower -10 shows "4 => 0",
                    // not a negative number.
                    if (myChar[ChosenChar].Will + myChar[ChosenChar].MDefPower < 0)
                    {
                        temptext = "0";
                    }
                    else
                    {
                        temptext = Convert.ToString(myChar[ChosenChar].Will + myChar[ChosenChar].MDefPower);
                    }
                    dim = font.MeasureString(temptext);
                    xmover = (int)dim.X;
                    DrawText(font, temptext, new Vector2(980 - xmover, 310 + 148), Color.White);

                    // Below a second divider, the equipped weapon and armor names are drawn on two
                    // rows.
                    spriteBatch.Draw(SpStatusBoxDivider, new Vector2(450, 507), Color.White);
                    DrawText(font, myChar[ChosenChar].WeaponName, new Vector2(465, 310 + 195), Color.White);
                    DrawText(font, myChar[ChosenChar].ArmorName, new Vector2(465, 310 + 232), Color.White);
                    break;
                case (int)GC.techpage:
                    DrawText(font, "Techniques", new Vector2(465, 310), Color.White);
                    spriteBatch.Draw(SpStatusBoxDivider, new Vector2(450, 357), Color.White);

                    // Six names are drawn per page, starting at mySys.page * 6. Page 2 shows
                    // entries 12-17. Empty names leave a blank row instead of closing up the gap.
                    for (row = 0; row < 6; row++)
                    {
                        if (myChar[ChosenChar].TechName[mySys.page * 6 + row] != "")
                        {
                            temptext = myChar[ChosenChar].TechName[mySys.page * 6 + row];
                            DrawText(font, temptext, new Vector2(465, 357 + 37 * row), Color.White);
                        }
                    }
                    break;
                case (int)GC.spellpage:
                    DrawText(font, "Spells", new Vector2(465, 310), Color.White);
                    spriteBatch.Draw(SpStatusBoxDivider, new Vector2(450, 357), Color.White);
                    for (row = 0; row < 6; row++)
                    {
                        if (myChar[ChosenChar].SpellName[mySys.page * 6 + row] != "")
                        {
                            temptext = myChar[ChosenChar].SpellName[mySys.page * 6 + row];
                            DrawText(font, temptext, new Vector2(465, 357 + 37 * row), Color.White);
                        }
                    }
                    break;
                case (int)GC.itempage:
                    // SHOW NO ITEMS.
                    break;
                case (int)GC.passivepage:
                    DrawText(font, "Passive Abilities", new Vector2(465, 310), Color.White);
                    spriteBatch.Draw(SpStatusBoxDivider, new Vector2(450, 357), Color.White);
                    for (row = 0; row < 6; row++)
                    {
                        // Indices of 50 or more are skipped, so page 8 shows only entries 48 and
                        // 49.
                        if (mySys.page * 6 + row < 50)
                        {
                            if (myChar[ChosenChar].PassiveNames[mySys.page * 6 + row] != "")
                            {
                                temptext = myChar[ChosenChar].PassiveNames[mySys.page * 6 + row];
                                DrawText(font, temptext, new Vector2(465, 357 + 37 * row), Color.White);
                            }
                        }
                    }
                    break;
            }
            #endregion
        }
        #endregion
        #region Passive Ability Stuff #####################################

        // This function takes the current index stuff for passive abilities
        // and matches them to their names.
        public void DeterminePassiveNames()
        {
            // Walks 50 characters by 50 passive slots. A non-zero id is resolved through SetUp on
            // myAttack[16] and its resulting name copied into PassiveNames. A zero slot leaves
            // whatever name was already stored there.
            for (int numchar = 0; numchar < 50; numchar++)
            {
                for (int numpass = 0; numpass < 50; numpass++)
                {
                    if (myChar[numchar].Passive[numpass] != 0)
                    {
                        myAttack[16].SetUp(myChar[numchar].Passive[numpass], 0, 0, "", 0, 0, 0);
                        // The name has to be read right after SetUp, because the next iteration
                        // reuses the same myAttack[16] entry.
                        myChar[numchar].PassiveNames[numpass] = myAttack[16].name;

                    }
                }
            }
        }
        #endregion
        // This function zooms your camera to another spot on the map when
        // you are warping.
        public void SwitchFloorsParty()
        {
            // A pending floor change moves the viewed floor and the leader (myLiving[0]) to it at
            // once.
            if (myQuest.floor != mySys.tempfloor)
            {
                // Change the viewed floor.
                myQuest.floor = mySys.tempfloor;
                myLiving[0].floor = myQuest.floor;

            }
            else
            {
                // With no pending change, each follower takes the floor of the one ahead of it.
                // Copying from the back first means each reads its predecessor's old value. Floors
                // 5,4,4,4 become 5,5,4,4, then 5,5,5,4 on the next call.
                myLiving[3].floor = myLiving[2].floor;
                myLiving[2].floor = myLiving[1].floor;
                myLiving[1].floor = myLiving[0].floor;
            }
        }
        /// <summary>
        /// Sizes and draws the box, visible choices, cursor arrow and scrollbar for the current
        /// menu. On the map during party selection, it also draws the current-party panel.
        /// </summary>
        public void DrawMenu()
        {
            int height, width, textwidth;
            string temptext = "";
            int erkiewidth = 0;

            int i;

            #region Menu Size Determination
            // Function used to determine the size of a menu.
            height = 25;
            // Height starts at 25 and grows 35 per non-empty choice while below 175. It stops at
            // 200 after five entries, which matches the five rows drawn below.
            width = 0;
            textwidth = 0;
            for (i = 0; i < 100; i++)
            {
                // Menu Height Determination
                if (myMenu[mySys.currentmenu].choices[i] != "")
                {
                    if (height < 175)
                    {
                        height += 35;
                    }
                    // Width tracks the widest non-empty choice across all 100 entries, not only
                    // the visible ones, so the box does not resize while scrolling.
                    textwidth = (int)font.MeasureString(myMenu[mySys.currentmenu].choices[i]).X;
                    // Menu Width Determination
                    if (textwidth > width)
                    {
                        width = textwidth;
                    }
                }
            }
            // The 60 px margin leaves room for the arrow at x1 + 16 and the text starting at x1 +
            // 40.
            width += 60;
            #endregion

            #region Menu Size Adjustment
            // A non-zero first icon widens the box by 35 px and shifts the choice text right by
            // the same amount through erkiewidth.
            if (myMenu[mySys.currentmenu].icons[0] != 0)
            {
                width += 35;
                erkiewidth = 35;
            }
            // A non-empty sixth choice means the list can scroll, so 30 px are added for the
            // scrollbar drawn at the right edge.
            if (myMenu[mySys.currentmenu].choices[5] != "")
            {
                width += 30;
            }
            #region Exceptions
            if (mySys.mode == "Battle") // Battle Window is wider.
            {
                // In battle the width is fixed at 350, overriding every adjustment above, though
                // the icon text offset still applies.
                width = 350;
            }
            #endregion
            #endregion

            #region Drawing Main Menu
            // On the title screen the box background is drawn only when modeint is 27 or 28. In
            // every mode, a menu with x1 of 0 or less gets no background.
            if (mySys.mode != "Title" || (mySys.mode == "Title" && mySys.modeint >= 27 && mySys.modeint <= 28))
            {
                if (myMenu[mySys.currentmenu].x1 > 0)
                {
                    DrawRectangle(myMenu[mySys.currentmenu].x1, myMenu[mySys.currentmenu].y1, width, height, 0);
                }
            }

            if (mySys.mode == "Map")
            {
                if (mySys.modeint >= 25 && mySys.modeint <= 28)
                {
                    DrawRectangle(700, 150, 300, 50, 0);
                    DrawText(font, "Current Party", new Vector2(710, 150), Color.White);
                    DrawRectangle(700, 200, 300, 200, 0);
                    for (i = 0; i < 4; i++)
                    {
                        // A party slot holding 49 is treated as empty and draws no name. Names are
                        // spaced 40 px apart.
                        if (mySys.newparty[i] != 49)
                        {
                            DrawText(font, myChar[mySys.newparty[i]].name, new Vector2(740, 200 + 40 * i), Color.White);
                        }
                    }
                }
            }

            for (i = 0; i < 5; i++)
            {
                // The five visible rows read choices offset by topChoice, so row i shows entry i +
                // topChoice.
                temptext = myMenu[mySys.currentmenu].choices[i + myMenu[mySys.currentmenu].topChoice];

                // Characters are removed from the end until the text fits within width - 50. Since
                // width is at least 60, an empty string ends the loop.
                while (font.MeasureString(temptext).X > width - 50)
                {
                    temptext = temptext.Remove(temptext.Length - 1, 1);
                }

                // Whether a row is drawn depends on the unscrolled choices[i] and on widescreen
                // being true. Rows are 35 px apart.
                if (myMenu[mySys.currentmenu].choices[i] != "")
                {
                    if (mySys.widescreen == true)
                    {
                        DrawText(font, temptext, new Vector2(myMenu[mySys.currentmenu].x1 + 40 + erkiewidth, myMenu[mySys.currentmenu].y1 + 2 + 35 * i), battleTextColor);
                    }
                }
            }

            if (mySys.widescreen == true)
            {
                if (mySys.mode != "Title")
                {
                    // In widescreen the arrow steps 35 px per row, matching the text. On the title
                    // screen a different arrow is drawn 24 px left of the box with 36 px steps.
                    spriteBatch.Draw(SpArrow, new Vector2(myMenu[mySys.currentmenu].x1 + 16, myMenu[mySys.currentmenu].y1 + 12
                        + 35 * myMenu[mySys.currentmenu].current), battleTextColor);
                }
                else
                {
                    spriteBatch.Draw(SpTitleMenu[(int)MiscPic.TitleArrow], new Vector2(myMenu[mySys.currentmenu].x1 - 24, myMenu[mySys.currentmenu].y1 + 12
                        + 36 * myMenu[mySys.currentmenu].current), battleTextColor);
                }
            }
            else
            {
                // Outside widescreen the arrow is scaled into an 8x16 rectangle and steps 24 px
                // per row.
                spriteBatch.Draw(SpArrow, new Rectangle(myMenu[mySys.currentmenu].x1 + 8, myMenu[mySys.currentmenu].y1 + 12
                   + 24 * myMenu[mySys.currentmenu].current, 8, 16), battleTextColor);
            }

            // The scrollbar appears only when bottomChoice exceeds 4. Its up and down buttons sit
            // at the box's top and bottom corners, with a 146 px track between them.
            if (myMenu[mySys.currentmenu].bottomChoice > 4)
            {
                spriteBatch.Draw(SpScrollbarUp, new Rectangle(myMenu[mySys.currentmenu].x1 + width - 27, myMenu[mySys.currentmenu].y1, 27, 27), Color.White);
                spriteBatch.Draw(SpScrollbarDown, new Rectangle(myMenu[mySys.currentmenu].x1 + width - 27, myMenu[mySys.currentmenu].y1 + height - 27, 27, 27), Color.White);
                spriteBatch.Draw(SpScrollbar, new Rectangle(myMenu[mySys.currentmenu].x1 + width - 27, myMenu[mySys.currentmenu].y1 + 27, 27, 146), Color.White);

                int scrollDiff = 0;
                double scrollDiff2 = 0;
                scrollDiff = myMenu[mySys.currentmenu].bottomChoice - 4;
                // The thumb offset is 125 * topChoice / (bottomChoice - 4) in integer math before
                // it becomes a double. With bottomChoice 9 and topChoice 2 that is 250 / 5 = 50.
                // At the maximum topChoice it is 125, and the 15 px thumb then ends at 140, inside
                // the 146 px track.
                scrollDiff2 = ((125 * myMenu[mySys.currentmenu].topChoice) / scrollDiff);
                spriteBatch.Draw(SpScrollbarDiamond, new Rectangle(myMenu[mySys.currentmenu].x1 + width - 25, myMenu[mySys.currentmenu].y1 + 27 + (int)scrollDiff2,
                    22, 15), Color.White);
            }
            #endregion
        }
    }
}
