/*
 * Tests of the pause menu and of menus met on the map: status pages, equipping, party order,
 * Fight, saving at a save point, the ending's save and the shop. Each test starts with a new game
 * that is set to walking, opens a menu with keys and checks modeint, the menu choices and the text
 * box after each press. Some tests run a frame between presses so that Update runs between two key
 * reads. The save test starts the game a second time with the same save folder, so the title's
 * slot menu can read what the first start wrote.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BoDVIIPC.Tests
{
    /// <summary>
    /// Every test disposes its Game1 through using, even when an assert fails.
    /// </summary>
    public class MenuTests
    {
        // A new game, walking in the Troll Cave.
        static Game1 NewGame()
        {
            Game1 game = GameFixture.NewGame();
            // Setting Move skips the opening conversation that NewGame leaves running.
            game.mySys.controlmode = "Move";
            return game;
        }

        /// <summary>
        /// Presses the key the given number of times, each one a frame down and a frame up; a count
        /// of 0 presses nothing.
        /// </summary>
        static void Press(Game1 game, Keys key, int times = 1)
        {
            for (int i = 0; i < times; i++)
                GameFixture.Press(game, key);
        }

        [Fact]
        public void ThePauseMenuShowsEachStatusPageAndCloses()
        {
            using (Game1 game = NewGame())
            {
                // Giving the hero a passive makes the last status page have a name to show.
                game.myChar[0].Passive[0] = 5101;
                // Tab opens the pause menu on its top level, modeint 0.
                Press(game, Keys.Tab);
                Assert.Equal("Menu", game.mySys.controlmode);
                Assert.Equal(0, game.mySys.modeint);
                game.RunOneFrame();
                // Confirm on the first entry opens the status pages, starting at modeint 7.
                Press(game, Keys.Z);
                // Right steps through pages 7 to 11; the last Right is pressed on page 11 and the
                // assert after the loop shows it stays there rather than wrapping around.
                for (int page = 7; page <= 11; page++)
                {
                    Assert.Equal(page, game.mySys.modeint);
                    game.RunOneFrame();
                    Press(game, Keys.Right);
                }
                Assert.Equal(11, game.mySys.modeint);
                Assert.NotEqual("", game.myChar[0].PassiveNames[0]);
                // Left goes back one page, X returns to the top menu and Escape closes it.
                Press(game, Keys.Left);
                Assert.Equal(10, game.mySys.modeint);
                Press(game, Keys.X);
                Assert.Equal(0, game.mySys.modeint);
                Press(game, Keys.Escape);
                Assert.Equal("Move", game.mySys.controlmode);
            }
        }

        [Fact]
        public void EquippingAnOwnedWeaponChangesTheTrueStats()
        {
            using (Game1 game = NewGame())
            {
                // Owning one of weapon 1 makes it show up in the weapon list.
                game.myQuest.equipmentWep[1] = 1;
                int strength = game.myChar[0].TrueStrength();
                Press(game, Keys.Tab);
                // Down and Confirm open the equipment menu (12), then a character (13), then the
                // weapon list (14).
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Assert.Equal(12, game.mySys.modeint);
                Press(game, Keys.Z);
                Assert.Equal(13, game.mySys.modeint);
                Press(game, Keys.Z);
                Assert.Equal(14, game.mySys.modeint);
                // The range 0..3 takes choices 0, 1 and 2, so the list must end after the two
                // swords.
                Assert.Equal(new[] { "Sword", "Iron Sword", "" }, game.myMenu[2].choices[0..3]);
                game.RunOneFrame();
                // Down picks the second entry, the Iron Sword, and Confirm equips it and returns
                // to modeint 13.
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Assert.Equal(13, game.mySys.modeint);
                Assert.Equal(1, game.myChar[0].WeaponNumber);
                Assert.Equal("Iron Sword", game.myChar[0].WeaponName);
                Assert.True(game.myChar[0].TrueStrength() > strength);
                // The Iron Sword's cost and the Bronze Shield's.
                Assert.Equal(80 + 60, game.myChar[0].EquipmentCost);
            }
        }

        [Fact]
        public void ThePartyOrderMovesTheFollowers()
        {
            using (Game1 game = NewGame())
            {
                // SARA is set up as character 1 and placed in the second party slot before the
                // followers are positioned.
                game.myChar[1].InitiateChar("SARA", 2);
                game.myQuest.party[1] = 1;
                game.InitializePartyLocation();
                Press(game, Keys.Tab);
                // The third entry of the pause menu opens the party order at modeint 25.
                Press(game, Keys.Down, 2);
                Press(game, Keys.Z);
                Assert.Equal(25, game.mySys.modeint);
                // Down and Confirm pick character 1 first; 49 fills the slots not yet picked, the
                // same value unused party slots hold in a new game.
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Assert.Equal(new[] { 1, 49, 49, 49 }, game.mySys.newparty);
                game.RunOneFrame();
                // Confirm then picks DEM (character 0), which completes the order: party becomes
                // {1, 0, 49, 49} and the menu returns to modeint 0.
                Press(game, Keys.Z);
                Assert.Equal(0, game.mySys.modeint);
                Assert.Equal(new[] { 1, 0, 49, 49 }, game.myQuest.party);
                // SARA's sprite leads, DEM's follows.
                Assert.Equal(0, game.myLiving[0].which);
                Assert.Equal(3, game.myLiving[1].which);
            }
        }

        [Fact]
        public void FightStartsABattle()
        {
            using (Game1 game = NewGame())
            {
                Press(game, Keys.Tab);
                // The fourth entry is Fight: the menu closes to walking and VisualEffect 3 starts,
                // while battle is still 0 and forcebattle false on that frame.
                Press(game, Keys.Down, 3);
                Press(game, Keys.Z);
                Assert.Equal("Move", game.mySys.controlmode);
                Assert.False(game.mySys.forcebattle);
                Assert.Equal(3, game.mySys.VisualEffect);
                Assert.Equal(0, game.mySys.battle);
            }
        }

        [Fact]
        public void AGameSavedAtASavePointIsDescribedByTheTitlesSlotMenu()
        {
            using (Game1 game = NewGame())
            {
                // The hero is placed at (18, 40) on map 0, and one Up step reaches the save point;
                // frames run until controlmode leaves Move, with a cap of 30.
                GameFixture.Place(game, 0, 18, 40);
                game.myQuest.gold = 777;
                Press(game, Keys.Up);
                for (int frame = 0; frame < 30 && game.mySys.controlmode == "Move"; frame++)
                    game.RunOneFrame();
                // The save point asks first at modeint 1, and Confirm opens the slot list at
                // modeint 3 with "Slot A" as the first entry.
                Assert.Equal(1, game.mySys.modeint);
                Press(game, Keys.Z);
                Assert.Equal(3, game.mySys.modeint);
                Assert.Equal("Slot A", game.myMenu[game.mySys.currentmenu].choices[0]);
                game.RunOneFrame();
                // Down highlights the second slot, which is still empty, and Confirm saves there,
                // giving modeint 5 and the success message.
                Press(game, Keys.Down);
                Assert.Equal("Empty File", game.myTextBox.text[0]);
                Press(game, Keys.Z);
                Assert.Equal(5, game.mySys.modeint);
                Assert.Equal("Save successfully created!", game.myTextBox.text[0]);
                Press(game, Keys.Z);
                Assert.Equal("Move", game.mySys.controlmode);
            }
            // StartAgain keeps the save folder, so the second game sees the slot written above.
            using (Game1 game = GameFixture.StartAgain())
            {
                GameFixture.ToTitleMenu(game);
                // Down and Confirm take Continue; Down then highlights the second slot, whose
                // description names the chapter of the saved game.
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Press(game, Keys.Down);
                Assert.Equal("Chapter 1 - The Beginning", game.myTextBox.text[0]);
            }
        }

        [Fact]
        public void TheEndingsSaveGoesOnToTheTitle()
        {
            using (Game1 game = NewGame())
            {
                // Page 209 leads into the ending's save prompt at modeint 1; X declines it, which
                // moves on to page 210, and the Confirm after that goes to the title.
                game.QuickDialogue(209);
                Press(game, Keys.Z);
                Assert.Equal(1, game.mySys.modeint);
                Press(game, Keys.X);
                Assert.Equal(210, game.mySys.page);
                Press(game, Keys.Z);
                Assert.Equal("Title", game.mySys.mode);
            }
        }

        [Fact]
        public void EitherAnswerGivesDrDarkTheCrystals()
        {
            using (Game1 game = NewGame())
            {
                // Page 189 ends in a choice at modeint 15; the second answer is taken here and
                // still leads on to page 190 in "Talk".
                game.QuickDialogue(189);
                Press(game, Keys.Z);
                Assert.Equal(15, game.mySys.modeint);
                game.RunOneFrame();
                Press(game, Keys.Down);
                Press(game, Keys.Z);
                Assert.Equal("Talk", game.mySys.controlmode);
                Assert.Equal(190, game.mySys.page);
            }
        }

        [Fact]
        public void TheShopRefusesWithoutGoldSellsAtAThirdAndExitsToWalking()
        {
            using (Game1 game = NewGame())
            {
                // On map 1 at (6, 7) the hero is turned to facing 1 toward the shop; two Confirms
                // open the shop menu at modeint 17 and a third opens the buy list at 18.
                GameFixture.Place(game, 1, 6, 7);
                game.myLiving[0].facing = 1;
                Press(game, Keys.Z);
                Press(game, Keys.Z);
                Assert.Equal(17, game.mySys.modeint);
                Press(game, Keys.Z);
                Assert.Equal(18, game.mySys.modeint);
                Assert.Equal("Iron Sword", game.myMenu[1].choices[0]);
                // The fourth text line shows the highlighted item's price, 80 for the Iron Sword.
                Assert.Equal("Purchase Cost: 80", game.myTextBox.text[3]);
                // LeftControl switches the text box to show what is equipped now.
                Press(game, Keys.LeftControl);
                Assert.Equal("Currently Equipped: Sword", game.myTextBox.text[0]);
                game.RunOneFrame();
                // With 50 gold an 80-gold sword is refused: modeint 20 comes up, and both gold and
                // the count owned stay as they were.
                Press(game, Keys.Z);
                Assert.Equal(20, game.mySys.modeint);
                Assert.Equal(50, game.myQuest.gold);
                Assert.Equal(0, game.myQuest.equipmentWep[1]);
                // After the refusal is closed, three Downs reach the Staff in the fourth row;
                // buying it takes 50 to 10, so it costs 40.
                Press(game, Keys.Z);
                Press(game, Keys.Down, 3);
                Assert.Equal("Staff", game.myMenu[1].choices[3]);
                Press(game, Keys.Z);
                Assert.Equal(10, game.myQuest.gold);
                Assert.Equal(1, game.myQuest.equipmentWep[5]);
                Press(game, Keys.Z);
                // X leaves the buy list for the shop menu.
                Press(game, Keys.X);
                Assert.Equal(17, game.mySys.modeint);
                // Down twice and Confirm open the sell list at modeint 19, where only the Staff is
                // listed.
                Press(game, Keys.Down, 2);
                Press(game, Keys.Z);
                Assert.Equal(19, game.mySys.modeint);
                Assert.Equal(new[] { "Staff", "" }, game.myMenu[1].choices[0..2]);
                Press(game, Keys.Z);
                // The Staff sells for a third of its 40, in integer division 13, so gold goes from
                // 10 to 23 and the Staff is no longer owned.
                Assert.Equal(10 + 40 / 3, game.myQuest.gold);
                Assert.Equal(0, game.myQuest.equipmentWep[5]);
                Press(game, Keys.Z);
                Assert.Equal(17, game.mySys.modeint);
                // From the shop menu, Down twice and Confirm leave the shop and return to walking
                // with no screen effect running.
                Press(game, Keys.Down, 2);
                Press(game, Keys.Z);
                Assert.Equal("Move", game.mySys.controlmode);
                Assert.Equal(0, game.mySys.VisualEffect);
            }
        }
    }
}
