/*
 * Builds the game's menu tree on the LevelManager's MenuSystem and runs a few controller checks
 * for the TemplateGame partial class. LoadMenu first creates the screens in a fixed order. It then
 * styles the non-static screens and fills the main, options, pause, settings and new-game screens
 * with textured items that point at other screens or at menu and game states. Last, it picks the
 * start, pause, high-score and how-to-play screens and wakes the active one. IsControllerActive
 * reports whether a connected pad shows any input, and CheckPauseConditions refreshes the pad
 * device while paused and checks the controller during gameplay.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ValdaLor;

namespace RecallSpace
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Game
    {
        //Member Fields(class level)
        SpriteFont menuFont;
        /// <summary>
        /// Holds the MenuSystem that LoadMenu fills. It must already hold a LevelManager when
        /// LoadMenu runs, since LoadMenu's first step calls AddMenuSystem on it.
        /// </summary>
        LevelManager levelManager;

        /// <summary>
        /// Shared backdrop: passed by reference to AddMenuSystem and by value to most menu screens.
        /// LoadMenu only reads this texture and the ones below and hands them to the screens, so
        /// each must be loaded before LoadMenu is called.
        /// </summary>
        Texture2D backGroundTexture;
        /// <summary>
        /// Backdrop for screen 5, which the Controls item in the options menu opens.
        /// </summary>
        Texture2D controlBackground;
        /// <summary>
        /// Backdrop for screen 10, which LoadMenu makes both StartScreen and the first
        /// ActiveScreen.
        /// </summary>
        Texture2D startGameTex;
        /// <summary>
        /// Backdrop for screen 7, which holds the audio and Invert Y settings, and for screen 8.
        /// </summary>
        Texture2D settingTex;
        /// <summary>
        /// Backdrop for screen 13, which Hall of Fame on the main menu opens and which is later
        /// registered as HighScoreScreen.
        /// </summary>
        Texture2D hallOfFameTex;
        /// <summary>
        /// Backdrop for screen 3, which the Credits item on the main menu opens.
        /// </summary>
        Texture2D creditsTex;

        /// <summary>
        /// IsControllerActive does not read this field, because its parameter of the same name
        /// hides it.
        /// </summary>
        GamePadState gamePadState;

        /// <summary>
        /// Order matters throughout. Screens are created first, then styled in bulk, then given
        /// per-screen overrides, then filled with items that refer to other screens by index. Only
        /// at the end is the active screen chosen and woken. Each item's texture, selTexture and
        /// position are set right after its AddMenuItem call through itemList[n], so n must equal
        /// the number of items that screen already held before that call.
        /// </summary>
        private void LoadMenu()
        {
            // Creates the MenuSystem before any screen is added. Each AddMenuScreen call below is
            // preceded by the index it occupies in MenuScreens, and later lines reach screens only
            // through those indices. Adding, removing or reordering a call therefore shifts what
            // every later index names.
            levelManager.AddMenuSystem(ref backGroundTexture);
            //ind = 0

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, true, "select", Color.Gold,
                                        backGroundTexture, false);
            //ind = 1

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, true, "select", Color.Gold,
                                        backGroundTexture, false);
            //ind = 2

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, true, "continue", Color.Gold,
                                        backGroundTexture, false);
            //ind = 3

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        false, true, "continue", Color.Gold,
                                        creditsTex, true);
            //ind = 4

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, true, "next", Color.Gold,
                                        backGroundTexture, true);
            //ind = 5

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        false, true, "continue", Color.Gold,
                                        controlBackground, true);
            //ind = 6

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, false, "continue", Color.Gold,
                                        backGroundTexture, false);
            // ind = 7 

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        false, true, "continue", Color.Gold,
                                        settingTex, false);
            //ind = 8

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        false, false, "", Color.Gold,
                                        settingTex, false);
            //ind = 9

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        false, true, "", Color.Gold,
                                        backGroundTexture, true);
            //ind = 10

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        false, false, "", Color.Gold,
                                        startGameTex, true);
            //ind = 11

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, true, "select", Color.Gold,
                                        backGroundTexture, false);
            //ind = 12

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                        true, true, "select", Color.Gold,
                                        backGroundTexture, false);
            //ind = 13

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                                       false, true, "", Color.Gold,
                                        hallOfFameTex, false);
            //ind = 14

            for (int i = 0; i <= 12; i++)
            {
                // Bulk styling covers indices 0 through 12 inclusive, so screen 13, the
                // hall-of-fame screen, keeps whatever AddMenuScreen gave it. Screens whose
                // isStaticPage is true are skipped as well.
                if (!levelManager.MenuSystem.MenuScreens[i].isStaticPage)
                {
                    // Unselected items draw gray and the selected item white. Screens 4 and 9
                    // replace both colours after this loop.
                    levelManager.MenuSystem.MenuScreens[i].BaseColor = Color.Gray;
                    levelManager.MenuSystem.MenuScreens[i].SelectedColor = Color.White;
                    levelManager.MenuSystem.MenuScreens[i].verticalOffsetValue = 40;
                    levelManager.MenuSystem.MenuScreens[i].verticalPosition = 200;
                    levelManager.MenuSystem.MenuScreens[i].horizontalPosition = 130;
                    levelManager.MenuSystem.MenuScreens[i].horiZontalOffsetValue = 1000;
                }
            }

            // Must stay after the loop. If screen 12 is not a static page, the loop has just set
            // its horizontalPosition to 130, and this line moves it to 500. Its two items still
            // get explicit positions further down.
            levelManager.MenuSystem.MenuScreens[12].horizontalPosition = 500;

            //how to play Page Screen Setting.........
            levelManager.MenuSystem.MenuScreens[4].verticalPosition = 230;
            // Screen 4 is the how-to-play page, registered as HowToPlayScreen at the end. These
            // assignments come after the bulk loop, so its colours end up gold and red even if the
            // loop had set them to gray and white.
            levelManager.MenuSystem.MenuScreens[4].ScaleFont = 1.0f;
            levelManager.MenuSystem.MenuScreens[4].BaseColor = Color.Gold;
            levelManager.MenuSystem.MenuScreens[4].SelectedColor = Color.Red;
            // The literals are joined with Environment.NewLine, so each one is its own line of
            // body text. The doubled NewLine leaves one empty line between the two paragraphs.
            levelManager.MenuSystem.MenuScreens[4].BodyText = "Recall helps you to unlock all memories of your past" + Environment.NewLine +
                                                              "lives. You travel throuh three different times and" + Environment.NewLine +
                                                              "settings and fight aliens, evil vixens and zombies." + Environment.NewLine +
                                                              "You will combat robots, magic doors and earthlings." + Environment.NewLine +
                                                              "Shoot the hanging bombs, collect points and unlock" + Environment.NewLine +
                                                              "the memories." + Environment.NewLine +
                                                              Environment.NewLine +
                                                              "You can use Time Machines to travel from one time to" + Environment.NewLine +
                                                              "other. Are you ready for this lifetime adventure?";

            //Control....Changes.........
            levelManager.MenuSystem.MenuScreens[9].PreviousScreen = levelManager.MenuSystem.MenuScreens[4];
            // Screen 9 has just been given PreviousScreen pointing at screen 4. Its text starts
            // higher than screen 4's (150 against 230) and uses a smaller font scale (0.8 against
            // 1.0).
            levelManager.MenuSystem.MenuScreens[9].verticalPosition = 150;
            levelManager.MenuSystem.MenuScreens[9].ScaleFont = 0.8f;
            levelManager.MenuSystem.MenuScreens[9].BaseColor = Color.Gold;
            levelManager.MenuSystem.MenuScreens[9].SelectedColor = Color.Red;
            // Uses the same NewLine joining as screen 4: seven literals give seven lines of body
            // text.
            levelManager.MenuSystem.MenuScreens[9].BodyText = "Horus. Use LB to place markers or unplace " + Environment.NewLine +
                                                         "markers to help you play the saved game." + Environment.NewLine +
                                                         "Only twelve markers available for use in" + Environment.NewLine +
                                                         "the whole game, use wisely. Also remember" + Environment.NewLine +
                                                         "that successful completion of any level" + Environment.NewLine +
                                                         "only saves the markers of that level. Now" + Environment.NewLine +
                                                         "start the adventure.";

            // Links screen 10, the start screen made active at the end, forward to the main menu
            // at index 0.
            levelManager.MenuSystem.MenuScreens[10].NextScreen = levelManager.MenuSystem.MenuScreens[0];

            //MAIN MENU.................
            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Play Game", null,
                                                                MenuState.ContinueAdventure, StateOfGame.Loading);
            // Play Game has no target screen; instead it carries MenuState.ContinueAdventure with
            // StateOfGame.Loading. itemList[0] is valid here because this is the first item added
            // to screen 0.
            levelManager.MenuSystem.MenuScreens[0].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/play_1");
            levelManager.MenuSystem.MenuScreens[0].itemList[0].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/play_sel");
            // All four main menu items are centred on the safe area's X and stacked 65 pixels
            // apart: 215, 280, 345 and 410.
            levelManager.MenuSystem.MenuScreens[0].itemList[0].position =
                new Vector2(Engine.SafeArea.Center.X, 215);

            // Options opens screen 2. The pause menu below links to the same screen.
            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Options",
                                                                levelManager.MenuSystem.MenuScreens[2]);
            levelManager.MenuSystem.MenuScreens[0].itemList[1].position =
                new Vector2(Engine.SafeArea.Center.X, 280);
            levelManager.MenuSystem.MenuScreens[0].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/options_1");
            levelManager.MenuSystem.MenuScreens[0].itemList[1].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/options_sel");

            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Credits",
                                                                levelManager.MenuSystem.MenuScreens[3]);
            levelManager.MenuSystem.MenuScreens[0].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/credits_1");
            levelManager.MenuSystem.MenuScreens[0].itemList[2].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/credits_sel");
            levelManager.MenuSystem.MenuScreens[0].itemList[2].position =
                new Vector2(Engine.SafeArea.Center.X, 345);
            // Hall of Fame opens screen 13, the same screen later set as HighScoreScreen.
            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Hall of Fame",
                                                                levelManager.MenuSystem.MenuScreens[13]);
            levelManager.MenuSystem.MenuScreens[0].itemList[3].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/hall of fame_1");
            levelManager.MenuSystem.MenuScreens[0].itemList[3].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/hall of fame_sel");
            levelManager.MenuSystem.MenuScreens[0].itemList[3].position =
                new Vector2(Engine.SafeArea.Center.X, 410);

            //OPTION MENU.................
            levelManager.MenuSystem.MenuScreens[2].AddMenuItem("How to Play", levelManager.MenuSystem.MenuScreens[4]);
            // In the options menu, How to Play leads to screen 4, Controls to screen 5 and
            // Settings to screen 7.
            levelManager.MenuSystem.MenuScreens[2].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/how to play_1");
            levelManager.MenuSystem.MenuScreens[2].itemList[0].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/how to play_sel");
            // Options items sit at a fixed x of 670, 100 pixels apart from y 250 to 450, rather
            // than being centred on the safe area like the main menu items.
            levelManager.MenuSystem.MenuScreens[2].itemList[0].position = new Vector2(670, 250);

            levelManager.MenuSystem.MenuScreens[2].AddMenuItem("Controls", levelManager.MenuSystem.MenuScreens[5]);
            levelManager.MenuSystem.MenuScreens[2].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/controls_1");
            levelManager.MenuSystem.MenuScreens[2].itemList[1].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/controls_sel");
            levelManager.MenuSystem.MenuScreens[2].itemList[1].position = new Vector2(670, 350);

            levelManager.MenuSystem.MenuScreens[2].AddMenuItem("Settings", levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[2].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/settings_1");
            levelManager.MenuSystem.MenuScreens[2].itemList[2].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/settings_sel");
            levelManager.MenuSystem.MenuScreens[2].itemList[2].position = new Vector2(670, 450);

            //PAUSE MENU.................
            levelManager.MenuSystem.MenuScreens[6].AddMenuItem("Resume", null, MenuState.Start, StateOfGame.Resume);
            // Screen 6 is the pause menu, registered as PauseScreen at the end. Resume has no
            // target screen and carries MenuState.Start with StateOfGame.Resume. Its three items
            // reuse the options layout: x 670 at y 250, 350 and 450.
            levelManager.MenuSystem.MenuScreens[6].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/resume_1");
            levelManager.MenuSystem.MenuScreens[6].itemList[0].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/resume_sel");
            levelManager.MenuSystem.MenuScreens[6].itemList[0].position = new Vector2(670, 250);
            // Opens the same screen 2 as the main menu's Options item, but also passes
            // MenuState.Options and StateOfGame.Resume.
            levelManager.MenuSystem.MenuScreens[6].AddMenuItem("Options", levelManager.MenuSystem.MenuScreens[2],
                                                                MenuState.Options, StateOfGame.Resume);
            levelManager.MenuSystem.MenuScreens[6].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/options_1");
            levelManager.MenuSystem.MenuScreens[6].itemList[1].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/options_sel");
            levelManager.MenuSystem.MenuScreens[6].itemList[1].position = new Vector2(670, 350);

            // Targets the main menu at screen 0 and passes MenuState.Main with StateOfGame.InMenu.
            levelManager.MenuSystem.MenuScreens[6].AddMenuItem("Back To Menu", levelManager.MenuSystem.MenuScreens[0],
                                                                MenuState.Main, StateOfGame.InMenu);
            levelManager.MenuSystem.MenuScreens[6].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/back to menu_1");
            levelManager.MenuSystem.MenuScreens[6].itemList[2].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/back to menu_sel");
            levelManager.MenuSystem.MenuScreens[6].itemList[2].position = new Vector2(670, 450);

            //SETTING SCREEN...............
            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("BackGround Music",
                                                                levelManager.MenuSystem.MenuScreens[7],
                                                                MenuState.BkSound_onOff);

            // Every settings item names screen 7 itself as its target and carries a MenuState for
            // its setting. The items are spaced 80 pixels apart, from y 200 to 520.
            levelManager.MenuSystem.MenuScreens[7].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/music_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[0].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/music_sel");
            levelManager.MenuSystem.MenuScreens[7].itemList[0].position = new Vector2(670, 200);
            // Carries MenuState.BkSound_Volume; its combo below holds a single volume-bar entry.
            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("BackGround Volume", levelManager.MenuSystem.MenuScreens[7],
                                                                MenuState.BkSound_Volume);
            levelManager.MenuSystem.MenuScreens[7].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[1].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_sel");
            levelManager.MenuSystem.MenuScreens[7].itemList[1].position = new Vector2(670, 280);
            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("AudioEffect Sound", levelManager.MenuSystem.MenuScreens[7],
                                                                MenuState.AudioEffect_onOff);
            levelManager.MenuSystem.MenuScreens[7].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/sfx_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[2].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/sfx_sel");
            levelManager.MenuSystem.MenuScreens[7].itemList[2].position = new Vector2(670, 360);
            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("AudioEffect Volume", levelManager.MenuSystem.MenuScreens[7],
                                                                MenuState.AudioEffect_Volume);
            levelManager.MenuSystem.MenuScreens[7].itemList[3].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/fx volume_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[3].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/fx volume_sel");
            levelManager.MenuSystem.MenuScreens[7].itemList[3].position = new Vector2(670, 440);

            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("Invert Y", levelManager.MenuSystem.MenuScreens[7],
                                                                MenuState.InvertY_OnOff);
            levelManager.MenuSystem.MenuScreens[7].itemList[4].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/invert Y_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[4].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/invert Y_sel");
            levelManager.MenuSystem.MenuScreens[7].itemList[4].position = new Vector2(670, 520);

            // AddComboItems is called on each settings item before that item's ComboItem is
            // touched, and all five items keep that order. Combo entries are indexed in the order
            // they are added, so for music ComboItems[0] is ON and ComboItems[1] is OFF.
            levelManager.MenuSystem.MenuScreens[7].itemList[0].AddComboItems();
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.AddMenuItem("ON",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.AddMenuItem("OFF",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.ComboItems[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/on_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.ComboItems[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/off_1");
            // The three ON/OFF combos all use a horizontal offset of 140 and a vertical offset of
            // 3. The two volume combos use 140 and 8.
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.horizontalOffset = 140;
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.verticalOffset = 3;

            levelManager.MenuSystem.MenuScreens[7].itemList[1].AddComboItems();
            // Each volume combo holds a single entry. Its texture, its selTexture and the combo's
            // backTexture all use the same volume_bt image.
            levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.AddMenuItem("<||||>",
                                                levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.ComboItems[0].texture =
                    Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_bt");
            levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.ComboItems[0].selTexture =
                    Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_bt");
            levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.backTexture =
                    Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_bt");
            levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.horizontalOffset = 140;
            levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.verticalOffset = 8;

            levelManager.MenuSystem.MenuScreens[7].itemList[2].AddComboItems();
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.AddMenuItem("ON",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            // Here each texture is set right after its own AddMenuItem, so ComboItems[0] already
            // exists when it is read. The resulting order matches the music combo: 0 is ON and 1
            // is OFF.
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.ComboItems[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/on_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.AddMenuItem("OFF",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.ComboItems[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/off_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.horizontalOffset = 140;
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.verticalOffset = 3;

            levelManager.MenuSystem.MenuScreens[7].itemList[3].AddComboItems();
            // Same single-entry volume combo as the background volume item, with the same offsets
            // of 140 and 8.
            levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.AddMenuItem("<||||>",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.ComboItems[0].texture =
                    Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_bt");
            levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.ComboItems[0].selTexture =
                    Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_bt");
            levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.backTexture =
                    Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/volume_bt");
            levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.horizontalOffset = 140;
            levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.verticalOffset = 8;

            levelManager.MenuSystem.MenuScreens[7].itemList[4].AddComboItems();
            // Invert Y adds OFF before ON, so unlike the two sound combos, ComboItems[0] is OFF
            // and ComboItems[1] is ON. Code that reads these indices cannot assume one order for
            // all combos.
            levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.AddMenuItem("OFF",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.ComboItems[0].texture =
                     Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/off_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.AddMenuItem("ON",
                                                                    levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.ComboItems[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/on_1");
            levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.horizontalOffset = 140;
            levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.verticalOffset = 3;

            //NEW GAME ADVENTURE.........
            levelManager.MenuSystem.MenuScreens[12].AddMenuItem("Adventure", null,
                                                                MenuState.ContinueAdventure, StateOfGame.Loading);
            // Screen 12 holds two items at x 670, at y 300 and 360. Both have no target screen and
            // carry MenuState.ContinueAdventure with StateOfGame.Loading.
            levelManager.MenuSystem.MenuScreens[12].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/new_1");
            levelManager.MenuSystem.MenuScreens[12].itemList[0].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/new_sel");
            levelManager.MenuSystem.MenuScreens[12].itemList[0].position = new Vector2(670, 300);
            //CONTINUE ADVENTURE.........
            levelManager.MenuSystem.MenuScreens[12].AddMenuItem("Wipeout", null,
                                                                MenuState.ContinueAdventure, StateOfGame.Loading);
            levelManager.MenuSystem.MenuScreens[12].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/cont_1");
            levelManager.MenuSystem.MenuScreens[12].itemList[1].selTexture =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/cont_sel");
            levelManager.MenuSystem.MenuScreens[12].itemList[1].position = new Vector2(670, 360);
            // Of all the items built in LoadMenu, this is the only one given a lockTex.
            levelManager.MenuSystem.MenuScreens[12].itemList[1].lockTex =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/cont_lock1");
            levelManager.MenuSystem.MenuScreens[12].itemList[1].lockTex =
                Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/cont_sel_lock");

            // ActiveScreen and StartScreen both refer to screen 10, the page drawn with
            // startGameTex. These assignments come after every screen and item is built, so the
            // screens they point at are already complete.
            levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
            // PauseScreen, HighScoreScreen and HowToPlayScreen reuse screens 6, 13 and 4, which
            // the pause, main and options menus already link to.
            levelManager.MenuSystem.PauseScreen = levelManager.MenuSystem.MenuScreens[6];
            levelManager.MenuSystem.StartScreen = levelManager.MenuSystem.MenuScreens[10];
            levelManager.MenuSystem.HighScoreScreen = levelManager.MenuSystem.MenuScreens[13];
            levelManager.MenuSystem.HowToPlayScreen = levelManager.MenuSystem.MenuScreens[4];
            // The selection sound is stored as a name string, not as a loaded sound.
            levelManager.MenuSystem.SelectionSound = "menu_buttons_12";

            // WakeUp is called once, on the active screen only, after all wiring is done.
            levelManager.MenuSystem.ActiveScreen.WakeUp();
        }
        /// <summary>
        /// Returns true only when the pad is connected and shows some input. That means any listed
        /// button or D-pad direction is pressed, either thumbstick is not exactly Vector2.Zero, or
        /// either trigger is above 0. For example, a connected pad with only the left trigger at
        /// 0.1 gives true, while a disconnected pad gives false whatever else it reports.
        /// </summary>
        private bool IsControllerActive(GamePadState gamePadState)
        {
            // The thumbstick test is an exact comparison with zero, so any nonzero reading counts
            // as activity; this method applies no dead zone of its own.
            return (gamePadState.IsConnected && (gamePadState.Buttons.A == ButtonState.Pressed ||
                                                 gamePadState.Buttons.B == ButtonState.Pressed ||
                                                 gamePadState.Buttons.X == ButtonState.Pressed ||
                                                 gamePadState.Buttons.Y == ButtonState.Pressed ||
                                                 gamePadState.Buttons.Start == ButtonState.Pressed ||
                                                 gamePadState.Buttons.Back == ButtonState.Pressed ||
                                                 gamePadState.DPad.Down == ButtonState.Pressed ||
                                                 gamePadState.DPad.Up == ButtonState.Pressed ||
                                                 gamePadState.DPad.Left == ButtonState.Pressed ||
                                                 gamePadState.DPad.Right == ButtonState.Pressed ||
                                                 gamePadState.ThumbSticks.Left != Vector2.Zero ||
                                                 gamePadState.ThumbSticks.Right != Vector2.Zero ||
                                                 gamePadState.Triggers.Left > 0 ||
                                                 gamePadState.Triggers.Right > 0 ||
                                                 gamePadState.Buttons.RightShoulder == ButtonState.Pressed ||
                                                 gamePadState.Buttons.LeftShoulder == ButtonState.Pressed ||
                                                 gamePadState.Buttons.RightStick == ButtonState.Pressed ||
                                                 gamePadState.Buttons.LeftStick == ButtonState.Pressed));
        }
        /// <summary>
        /// Runs two independent checks, and both can act in the same call. While the engine is
        /// paused it updates the game pad device, guarded by a null check. While StateOfGame is
        /// Gameplay it calls CheckControllerConnected.
        /// </summary>
        public void CheckPauseConditions()
        {
            //Pause Emulation....
            if (Engine.IsPaused && Engine.GamePadDevice != null)
            {
                // Runs only when the device exists; if GamePadDevice is null, the pause branch
                // does nothing.
                Engine.GamePadDevice.Update();
            }
            if (Engine.StateOfGame == StateOfGame.Gameplay)
            {
                // Reached whenever StateOfGame is Gameplay, whether or not the engine is paused.
                CheckControllerConnected();
            }
        }
    }
}
