/*
 * Draws one frame in 1280x720 coordinates scaled to the back buffer. It also advances most timed
 * game state, so animation and transition speed is counted in drawn frames. Each frame, shared
 * values on mySys are set first: the fade tint, the screen-shake offsets and the VisualEffect
 * counters. Then it branches on mySys.mode to draw the title screens, a battle or the walking map.
 * On the map it also moves non-player characters and scrolls the player a few pixels per frame,
 * then commits the new tile and calls CheckForEvent. Last, a black wipe for entering or leaving
 * battle is drawn over everything, and the sprite batch is closed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BoDVIIPC
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draw override, called by the framework once per frame. All drawing and every state
        /// change below sit inside the updatescreen check. While that flag is false, nothing is
        /// cleared or drawn, no counter or effect advances, and base.Draw is not reached.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            if(mySys.updatescreen == true)
             {
                SamplerState interpolate = new SamplerState();
                interpolate.Filter = TextureFilter.Point;
                // The scale factor is the back buffer size over the 1280x720 design size, rounded
                // up to the next tenth by the following steps. For a 1366x768 buffer: 1366/1280 =
                // 1.067, times 10 = 10.67, ceiling 11, over 10 = 1.1; the height gives 1.1 as
                // well. For 1920x1080 the result is exactly 1.5.
                float wconstant = (float)GraphicsDevice.PresentationParameters.BackBufferWidth / 1280;
                wconstant = wconstant * 10;
                float hconstant = (float)GraphicsDevice.PresentationParameters.BackBufferHeight / 720;
                hconstant = hconstant * 10;
       wconstant = (float)Math.Ceiling(wconstant);
       wconstant = (wconstant / 10);
       hconstant = (float)Math.Ceiling(hconstant);
       hconstant = (hconstant / 10);
                // Immediate sorting draws each sprite at the moment it is called, so anything
                // drawn later in this method covers earlier sprites. Point-clamp sampling keeps
                // the 16-pixel tiles sharp when they are scaled up. The scale matrix maps every
                // coordinate below from 1280x720 space to the real buffer.
                spriteBatch.Begin(SpriteSortMode.Immediate,BlendState.AlphaBlend,SamplerState.PointClamp, null, null,null,Matrix.CreateScale(wconstant,hconstant,1f));
                GraphicsDevice.Clear(Color.Black);

    // Frame counter shared across the game. Each time it reaches a multiple of 720000 it is set
    // back to 1, not 0, so it stays bounded and never overflows.
    mySys.gameanimatecount = mySys.gameanimatecount + 1; 

                if(mySys.gameanimatecount % 720000 == 0)
                                    {
                                        mySys.gameanimatecount = 1;
                                    }
                // Runs once per drawn frame, after the frame counter advances and before any
                // sprite is drawn.
                SwitchAnimationFrame();
    
                // The three colors go back to white every frame, so a warning tint only lasts
                // while the condition below still holds.
                dangerColor = new Color(255,255,255,255);
                battleTextColor = Color.White;
                dangerBoxColor = Color.White;
                if (mySys.mode != "Title")
                      {
                      // Checks the four party slots. An unused slot has an empty name and is
                      // skipped. A member below a quarter of TrueMaxHP turns the box green; the
                      // quarter uses integer division, so a maximum of 99 gives a threshold of 24.
                      for(int i = 0; i < 4; i++)
                      {

                           if(myChar[myQuest.party[i]].name !="")
                                                 { 
                               if(myChar[myQuest.party[i]].HP < myChar[myQuest.party[i]].TrueMaxHP() / 4  )
                               {
                                   dangerBoxColor = Color.Green;
                               }
                            }
                }    
                 // Second pass, run after the green check so red takes priority: any named member
                 // at exactly 0 HP turns the box red. A member at 0 HP also passed the green test,
                 // so red overwrites green rather than being mixed with it.
                 for(int i = 0; i < 4; i++)
                      {

                           if(myChar[myQuest.party[i]].name !="")
                                                 { 
                               if(myChar[myQuest.party[i]].HP == 0)
                               {
                                   dangerBoxColor = Color.Red;
                               }
                            }
                }    

                    }
                else{

                             dangerColor = Color.White;
                }


                // Shake offsets are cleared every frame, so only the earthquake branch below can
                // move the battle combo box.
                mySys.shakex = 0;
                mySys.shakey = 0;
                // Fade state machine for fadingColor. State 0 leaves sprites untinted, 1 darkens
                // and 2 brightens. Only sprites drawn with fadingColor are affected.
                switch(mySys.fadescreen)
                {
                    case 0:
                        fadingColor = Color.White;
                        break;
                    case 1:
                        // fadecolorvalue is assigned straight into a Color byte channel. The check
                        // against 16 stops the subtraction from wrapping below zero to a bright
                        // value. From 255 the steps are 239, 223 … 15, then 0, so a fade-out takes
                        // 16 frames.
                        if(mySys.fadecolorvalue >= 16)
                        {
                            mySys.fadecolorvalue -= 16;
                        }
                        else{
                            mySys.fadecolorvalue = 0;
                        }
                        // When the value reaches 0 the state returns to 0. The tint keeps its last
                        // value (15 in the trace above) for this frame, and on the next frame
                        // state 0 turns it back to white.
                        if(mySys.fadecolorvalue <= 0)
                        {
                            mySys.fadescreen = 0;
                        }
                        else{
                            // Only the red, green and blue channels are written; the alpha left
                            // from earlier in fadingColor is kept.
                            fadingColor.B = mySys.fadecolorvalue;
                            fadingColor.G = mySys.fadecolorvalue;
                            fadingColor.R = mySys.fadecolorvalue;
                        }
                        
                    break;

                    case 2:
                        // Brightening stops at 255 without wrapping: 239 + 16 = 255 is the largest
                        // step that stays in range, so any value above 239 is set to 255 directly.
                        // From 0 it climbs 16, 32 … 240, then 255, which is also 16 frames.
                        if(mySys.fadecolorvalue <= 239)
                        {
                            mySys.fadecolorvalue += 16;
                        }
                        else{
                            mySys.fadecolorvalue = 255;
                        }
                        if(mySys.fadecolorvalue >= 255)
                        {
                            mySys.fadescreen = 0;
                        }
                        else{
                            // A new opaque Color is built here, so unlike the darkening branch the
                            // alpha is reset to 255 on every step.
                            fadingColor = new Color(mySys.fadecolorvalue, mySys.fadecolorvalue, mySys.fadecolorvalue, (byte)255);
                        }
                    break;
                }

 // Effect 8 is a 20-frame timer. Its counter runs 1 to 20 while the battle drawing below uses it
 // to blink damaged monsters; on the 21st frame the effect ends and input is released.
 if(mySys.VisualEffect == 8)
                        {
                            mySys.VisualEffectCount++;
                            if(mySys.VisualEffectCount > 20)
                            {
                                mySys.VisualEffect = 0;
                                mySys.VisualEffectCount = 0;
                                mySys.canMove = true;
                            }
                        }
 // Effect 9 only holds input for 60 frames; it draws nothing in this method.
 if(mySys.VisualEffect == 9)
                        {
                            mySys.VisualEffectCount++;
                            if(mySys.VisualEffectCount > 60)
                            {
                                mySys.VisualEffect = 0;
                                mySys.VisualEffectCount = 0;
                                mySys.canMove = true;
                            }
                        }

                        // Effect 10 keeps the logo on screen. After 121 frames it moves to effect
                        // 12 and starts a fade from full brightness, which dims the logo drawn in
                        // the title branch.
                        if(mySys.VisualEffect == 10)
                        {
                            mySys.VisualEffectCount++;
                            if(mySys.VisualEffectCount > 120)
                            {
                                mySys.VisualEffect = 12;
                                mySys.VisualEffectCount = 0;
                                mySys.fadescreen = 1;
                                mySys.fadecolorvalue = 255;
                            }
                        }
                        // Effect 12 waits for that fade to finish. It cannot fire on the frame
                        // effect 10 hands over, because fadescreen was just set to 1. When the
                        // fade ends, the video starts once, without looping, and effect 11 takes
                        // over.
                        if(mySys.VisualEffect == 12)
                        {
                                     
                            if(mySys.fadescreen == 0)
                            {
                                mySys.spritemode = 1;
                               player.IsLooped = false;
                               player.Play(video);
                                
                                mySys.VisualEffect = 11;
                                mySys.VisualEffectCount = 0;
                                mySys.canMove = true;
                            }
                        }

                        // earthquake//
                        if(mySys.VisualEffect == 5)
                        {
                            mySys.VisualEffectCount = mySys.VisualEffectCount +1;
                            if(mySys.VisualEffectCount > 20)
                            {
                                mySys.VisualEffect = 0;
                                mySys.VisualEffectCount = 0;
                                mySys.canMove = true;
                            }
                            else
                            {
                          switch(mySys.VisualEffectCount % 6)
                          {
                              case 0:
                                mySys.shakex = 10;
                                mySys.shakey = 5;
                              break;
                              case 1:
                                mySys.shakex = -10;
                                mySys.shakey = 10;
                              break;
                              case 2:
                                mySys.shakex = 5;
                                mySys.shakey = 0;
                              break;
                              case 3:
                                mySys.shakex = -15;
                                mySys.shakey = -10;
                              break;
                              case 4:
                                mySys.shakex = 15;
                                mySys.shakey = 5;
                              break;
                              case 5:
                                mySys.shakex = 0;
                                mySys.shakey = -15;
                              break;
                          }
                          // rand.Next(-5,5) excludes its upper bound, so each axis gets an extra
                          // offset from -5 to 4.
                          mySys.shakex = mySys.shakex + rand.Next(-5,5);
                            mySys.shakey = mySys.shakey + rand.Next(-5,5);
                      }
                  }



                // Only one of the three mode branches draws per frame. The wipe effects after the
                // switch are drawn on top whatever the mode.
                switch (mySys.mode)
                {
                      case "Title":
                          // Box art shows only on title page 0 and is hidden while the intro video
                          // (effect 11) plays. Without widescreen it is stretched to 640x480; with
                          // widescreen it is drawn at its own size from the origin.
                          if(mySys.modeint == 0 && mySys.VisualEffect != 11)
                          {
                              if(mySys.widescreen == false)
                     spriteBatch.Draw(SpBoxArt, new Rectangle(0, 0, 640, 480), fadingColor);
          else
                 spriteBatch.Draw(SpBoxArt, new Vector2(0, 0), fadingColor);
                          }
                          // Every title page other than 0 gets the menu backdrop, sized for the
                          // current screen mode.
                          if(mySys.modeint != 0 )
                          {
                              if(mySys.widescreen == true){
                     spriteBatch.Draw(SpTitleMenu[6], new Rectangle(0, 0, 1280, 720), Color.White);
          }
          else{
                 spriteBatch.Draw(SpTitleMenu[6], new Rectangle(0, 0, 640, 480), Color.White);
          }
                          }
                    // On the two control-mapping pages the backdrop is drawn again at its own
                    // size, tinted black. A black tint leaves only the texture's alpha shape, so
                    // it darkens the screen behind the control list.
                    if(mySys.modeint == 25 || mySys.modeint == 26)
                    {
                        spriteBatch.Draw(SpTitleMenu[6], new Vector2(0, 0), Color.Black);
                    }
                    // Modes 1, 3, 10, 14 and 15 show the menu, and so does every mode from 16 up
                    // except 22, 25 and 26. That range also includes 27, 28 and 99.
                    if(mySys.modeint == 1 || mySys.modeint == 3 || mySys.modeint == 10 || mySys.modeint == 14 || mySys.modeint == 15 || mySys.modeint >= 16)
                    {
                        if(mySys.modeint != 22 && mySys.modeint != 25 && mySys.modeint != 26)
                    DrawMenu();
                    }

                    if(mySys.modeint == 25)
                    {
                // The page index passed to DrawControls is chosen from two switches.
                // whichcontrolcustomize picks controller (0) or keyboard (1). The settings flag
                // picks the default layout (0 or 1) or the custom one (2 or 3).
                if(mySys.whichcontrolcustomize == 0)
          {
              if(MySettings.usecustomcontrollercontrols == false)
                                            {
                                                DrawControls(0);
                                            }
                                            else
                                            {
                                                DrawControls(2);
                                            }
          }
                                 if(mySys.whichcontrolcustomize == 1)
          {
              if(MySettings.usecustomkeyboardcontrols == false)
                                            {
                                                DrawControls(1);
                                            }
                                            else
                                            {
                                                DrawControls(3);
                                            }
          }        
                    }
                    // Page 26 always shows the custom layout for the selected device, whatever the
                    // settings flags say.
                    if(mySys.modeint == 26)
                    {
                                 if(mySys.whichcontrolcustomize == 0)
          {
                              DrawControls(2);
          }
                                 if(mySys.whichcontrolcustomize == 1)
          {
                              DrawControls(3);
          }        
                    }

                    // The text box is drawn on every title page except page 0, loading (99) and
                    // the two control pages.
                    if(mySys.modeint != 0 && mySys.modeint != 99 && mySys.modeint != 25 && mySys.modeint != 26)
                    { 
                    LetsTalk();
                    }
                     
                      if(mySys.modeint == 8)
                      {
                       if(mySys.widescreen == false)
                     spriteBatch.Draw(SpEpitaph, new Rectangle(0, 0, 640, 480), Color.White);
          else
                 spriteBatch.Draw(SpEpitaph, new Vector2(0, 0), Color.White);   
                      // LetsEpitaph draws after the background, so its text lies over the image.
                      LetsEpitaph();
                      }
                      if(mySys.modeint == 9)
                      {
                       if(mySys.widescreen == false)
                     spriteBatch.Draw(SpCredits, new Rectangle(0, 0, 640, 480), Color.White);
          else
                 spriteBatch.Draw(SpCredits, new Vector2(0, 0), Color.White);
                     
                      // Credits scroll by moving CameraY by CameraYMove each frame. An entry is
                      // drawn at ycor minus CameraY, and only while that lies between -40 and 720.
                      // With CameraY at 1000, an entry at ycor 1300 is drawn at screen y 300.
                      mySys.CameraY = mySys.CameraY + mySys.CameraYMove;
                      // The credit list is read as exactly 160 entries; MyCredits needs at least
                      // that many elements.
                      for(int i = 0; i < 160; i++)
                      {
                          if(MyCredits[i].ycor >= mySys.CameraY - 40 && MyCredits[i].ycor <= mySys.CameraY + 720)
                          {
                              DrawText(font,MyCredits[i].name,new Vector2(MyCredits[i].xcor,MyCredits[i].ycor - mySys.CameraY),Color.White);
                              if(MyCredits[i].type != 0)
                              {
                                  // An entry whose type is not 0 gets a 4-pixel bar 46 pixels
                                  // below its text. The bar spans from xcor to 1280 minus xcor, so
                                  // it is centered on x 640. For xcor 400 the width is 480,
                                  // covering 400 to 880.
                                  DrawRectangle(MyCredits[i].xcor,MyCredits[i].ycor - mySys.CameraY + 46, (640-MyCredits[i].xcor)*2,4,0);
                              }
                          }
                      }
                      }
                      if(mySys.modeint == 3)
                      {
                    DrawRectangle(400, 400,430,50,0);
                    DrawText(font, "Choose Slot to Load",new Vector2(412,400), Color.White);
                      }
                      

                      if(mySys.modeint == 99)
                      {
                          // Loading animation. With the counter incremented before the test,
                          // counts 1 to 9 show the first image (9 frames). Counts 10 to 21 show
                          // the second (12 frames), and at 21 the counter goes back to 0.
                          mySys.VisualEffectCount = mySys.VisualEffectCount + 1;
                          if(mySys.VisualEffectCount < 10)
                      spriteBatch.Draw(SpLoading1, new Vector2(0,0), Color.White);
                      else
                        spriteBatch.Draw(SpLoading2, new Vector2(0,0), Color.White);
                    if(mySys.VisualEffectCount > 20)
                    {
                        mySys.VisualEffectCount = 0;
                    }
                      }

                      if(mySys.VisualEffect == 10 || mySys.VisualEffect == 12)
                      {
                          // The logo screen first covers the whole screen with the logo texture
                          // tinted black, then draws the logo at (213,120) with the fade tint, so
                          // dimming the tint fades the logo to black.
                          spriteBatch.Draw(SpMelbenix,new Rectangle(0,0,1280,720),Color.Black);
                          spriteBatch.Draw(SpMelbenix, new Vector2(213,120), fadingColor);
                      }
                      if(mySys.VisualEffect == 11)
                      {
                     // The current video frame may not be ready yet. In that case nothing is drawn
                     // over the cleared black screen.
                     videoTexture = player.GetTexture();
            
                     if (videoTexture != null) 
                     { 
                        spriteBatch.Draw( videoTexture, new Rectangle(0,0,1280,720), Color.White);
                    } 
                     // When playback stops, the game sets itself up for the title screen.
                     // fadingColor starts black and fadescreen 2 brightens it from 0. Song 9
                     // starts at volume 0.6, and spritemode goes back to 0. Clearing VisualEffect
                     // lets the box art draw again from the next frame.
                     if(player.State == MediaState.Stopped)
                            {
                                fadingColor = Color.Black;
                                mySys.fadecolorvalue = 0;
                                mySys.fadescreen = 2;
                                mySys.VisualEffect = 0;
                                mySys.VisualEffectCount = 0;
                                mySys.newSong = 9;
                                mySys.currentsong = 0;
                                mySys.musicOn = true;
                                MediaPlayer.Volume = .6f;
                                MediaPlayer.Play(mySong[mySys.newSong]);
        
                                mySys.canMove = true;
                                mySys.spritemode = 0;
                            }
                            
                      }


                            // Title modes 27 and 28 show a single monster, myMonster[0], on the
                            // battle background, next to the menu and its description.
                            if(mySys.modeint == 27 || mySys.modeint == 28)
                            {

                                  spriteBatch.Draw(SpBattleBackground,new Rectangle(0,0,1280,720),Color.White);
                                                DrawMenu();
                                                BestiaryDescription();  

                                // The x position depends on size. For the two sizes drawn below,
                                // it centers the sprite on x 640: size 1 is 201 wide at 540, and
                                // size 3 is 801 wide at 240.
                                switch(myMonster[0].size)
                              {
                                  case 0:
                                      myMonster[0].coordinate = 589;
                                      break;
                                  case 1:
                                      myMonster[0].coordinate = 540;
                                      break;
                                  case 2:
                                      myMonster[0].coordinate = 439;
                                      break;
                                  case 3:
                                      myMonster[0].coordinate = 240;
                                      break;
                              }

                            // An empty name means no monster to show. Only sizes 1 and 3 have a
                            // drawing case, and only monsters with sanity true are drawn.
                            if(myMonster[0].name != ""){
                            switch(myMonster[0].size)
                            {
                                case 1:
                                if(myMonster[0].sanity == true)
                                {
                            // During effect 8 the monster is skipped when the counter mod 6 is 0,
                            // 1 or 2 and the pending attack deals it damage. Over counts 1 to 20
                            // it is hidden on 1, 2, 6–8, 12–14 and 18–20, which makes it blink.
                            if(mySys.VisualEffect == 8 && (mySys.VisualEffectCount % 6 == 0 || mySys.VisualEffectCount % 6 == 1 || mySys.VisualEffectCount % 6 == 2) && myAttack[mySys.nextperson].damage[0] != 0)
                            {
                                
                            }
                            else{
                                if(myMonster[0].dyingfade != 0)
                                {
                                    // The source cell comes from a sheet of 67-pixel cells, ten to
                                    // a row; picture 23 reads from (201,134). The cell is scaled
                                    // three times to 201 pixels. Red stays 255 while green and
                                    // blue follow dyingtint, so a dying monster turns red;
                                    // dyingfade sets the alpha, and 0 skips drawing entirely.
                                    spriteBatch.Draw(SpMonsterNormalSane, new Rectangle(myMonster[0].coordinate, 235, 201,201), new Rectangle(myMonster[0].picture % 10 * 67, myMonster[0].picture / 10 * 67, 67, 67), new Color(255,(int)myMonster[0].dyingtint,(int)myMonster[0].dyingtint,(int)myMonster[0].dyingfade));
                                }
                            }
                                }
                                    break;

                                
                               case 3:
                                if(myMonster[0].sanity == true)
                                {
                            if(mySys.VisualEffect == 8 && (mySys.VisualEffectCount % 6 == 0 || mySys.VisualEffectCount % 6 == 1 || mySys.VisualEffectCount % 6 == 2) && myAttack[mySys.nextperson].damage[0] != 0)
                            {
                                
                            }
                            else{
                                if(myMonster[0].dyingfade != 0)
                                {
                                // Huge monsters use cells 267 wide and 67 high, still ten per row,
                                // scaled three times to 801x201, with the same red tint and fade.
                                spriteBatch.Draw(SpMonsterHugeSane, new Rectangle(myMonster[0].coordinate,235,801,201), new Rectangle(myMonster[0].picture % 10 * 267, myMonster[0].picture / 10 * 67, 267, 67), new Color(255,(int)myMonster[0].dyingtint,(int)myMonster[0].dyingtint,(int)myMonster[0].dyingfade));
                                }
                            }
                                }
                                break;
                            }
                            }

                                    
                            }
                    break;

                      case "Battle":
                          while(SpBattleBackground == null)
                          {
                          }
                          // The battle background is drawn first so every other battle element
                          // covers it.
                          spriteBatch.Draw(SpBattleBackground,new Rectangle(0,0,1280,720),Color.White);
                          DrawQuickStats(); 
                            // Victory banner. While effect 13 runs it slides in from the left at
                            // the counter's x, 20 pixels per frame: 0, 20 … 180. When the counter
                            // reaches 200, the effect ends and modeint 7 keeps the banner still at
                            // x 189.
                            if(mySys.modeint == 7 || mySys.VisualEffect == 13)
                            {
                                if(mySys.VisualEffect != 13)
                                spriteBatch.Draw(SpVictory, new Vector2(189, 235), Color.White);
                                else{
                                    spriteBatch.Draw(SpVictory, new Vector2(mySys.VisualEffectCount, 235), Color.White);
                                    mySys.VisualEffectCount += 20;
                                    if(mySys.VisualEffectCount >= 189)
                                    {
                                        mySys.VisualEffect = 0;
                                        mySys.VisualEffectCount = 0;
                                        mySys.canMove = true;
                                        mySys.modeint = 7;
                                    }
                                }
                            }
                            // Level-up banner. It slides in to x 226 the same way, while the
                            // victory banner slides right from 987 at 1.1 times the step and stops
                            // being drawn once it passes 1280. At counter 100 the victory banner
                            // is at 987 + 110 = 1097.
                            if(mySys.modeint == 11 || mySys.modeint == 12 || mySys.VisualEffect == 14)
                            {
                                if(mySys.VisualEffect != 14)
                                spriteBatch.Draw(SpLevelUp, new Vector2(226, 235), Color.White);
                                else{
                                    spriteBatch.Draw(SpLevelUp, new Vector2(mySys.VisualEffectCount, 235), Color.White);
                                    int victoryX = 987 + (int)(mySys.VisualEffectCount * 1.1);
                                                       if(victoryX < 1280)
                                                       {

                                if(mySys.VisualEffectCount > 0)
                                {
                                          spriteBatch.Draw(SpVictory, new Vector2(victoryX, 235), Color.White);
                                }
                                else
                          spriteBatch.Draw(SpVictory, new Vector2(987 + mySys.VisualEffectCount , 235), Color.White);
                                                       }
                                    // The slide ends once the counter reaches 226, which happens
                                    // after the frame drawn at 220.
                                    mySys.VisualEffectCount += 20;
                                    if(mySys.VisualEffectCount >= 226)
                                    {
                                        mySys.VisualEffect = 0;
                                        mySys.VisualEffectCount = 0;
                                        mySys.canMove = true;
                                    }
                                }
                            }
                            // Dead monsters (HP 0) fade every battle frame in all 12 slots. Both
                            // values are clamped at 0. A value of 255 reaches 0 after 11 frames
                            // for the tint (steps of 24) and after 22 frames for the fade (steps
                            // of 12), so a monster turns red before it vanishes.
                            for (int x = 0; x < 12; x++)
                            {
                                if(myMonster[x].HP == 0)
                                {
                                    if(myMonster[x].dyingtint >= 24)
                                    {
                                        myMonster[x].dyingtint -= 24;
                                    }
                                    else{
                                        myMonster[x].dyingtint = 0;
                                    }
                                    if(myMonster[x].dyingfade >= 12)
                                    {
                                        myMonster[x].dyingfade -= 12;
                                    }
                                    else{
                                        myMonster[x].dyingfade = 0;
                                    }
                                }
                            }
                            // Defeat banner. It slides in to x 245 like the others and then holds
                            // through modeint 9. While it shows, no monsters are drawn.
                            if(mySys.modeint == 9 || mySys.VisualEffect == 15)
                            {
                                if(mySys.VisualEffect != 15)
                                    spriteBatch.Draw(SpDefeat, new Vector2(245, 235), Color.White);
                                else{
                                    spriteBatch.Draw(SpDefeat, new Vector2(mySys.VisualEffectCount, 235), Color.White);
                                    mySys.VisualEffectCount += 20;
                                    if(mySys.VisualEffectCount >= 245)
                                    {
                                        mySys.VisualEffect = 0;
                                        mySys.VisualEffectCount = 0;
                                        mySys.canMove = true;
                                        mySys.modeint = 9;
                                    }
                                }
                            }
                            else{
                              // All 12 monster slots are drawn at their own coordinate. The rules
                              // are the same as the single bestiary monster, but the blink checks
                              // each slot's own damage entry.
                              for(int i = 0; i < 12; i++)
                        {
                            if(myMonster[i].name != "")
                            {
                                switch(myMonster[i].size)
                            {
                                case 1:
                                if(myMonster[i].sanity == true)
                                {
                            if(mySys.VisualEffect == 8 && (mySys.VisualEffectCount % 6 == 0 || mySys.VisualEffectCount % 6 == 1 || mySys.VisualEffectCount % 6 == 2) && myAttack[mySys.nextperson].damage[i] != 0)
                            {

                            }
                            else{
                                if(myMonster[i].dyingfade != 0)
                                {
                               spriteBatch.Draw(SpMonsterNormalSane, new Rectangle(myMonster[i].coordinate, 235, 201,201), new Rectangle(myMonster[i].picture % 10 * 67, myMonster[i].picture / 10 * 67, 67, 67), new Color(255,(int)myMonster[i].dyingtint,(int)myMonster[i].dyingtint,(int)myMonster[i].dyingfade));
                                }
                            }
                                }
                                    break;

                                
                               case 3:
                                if(myMonster[i].sanity == true)
                                {
                            if(mySys.VisualEffect == 8 && (mySys.VisualEffectCount % 6 == 0 || mySys.VisualEffectCount % 6 == 1 || mySys.VisualEffectCount % 6 == 2) && myAttack[mySys.nextperson].damage[i] != 0)
                            {
                                
                            }
                            else{
                                if(myMonster[i].dyingfade != 0)
                                {
                                spriteBatch.Draw(SpMonsterHugeSane, new Rectangle(myMonster[i].coordinate, 235, 801,201), new Rectangle(myMonster[i].picture % 10 * 267, myMonster[i].picture / 10 * 67, 267, 67), new Color(255,(int)myMonster[i].dyingtint,(int)myMonster[i].dyingtint,(int)myMonster[i].dyingfade));
                                }
                            }
                                }
                                break;
                            }
                            }
                        }
                            }
                    // The combo box and its text add the shake offsets, so only this panel moves
                    // during an earthquake.
                    DrawRectangle(920 + mySys.shakex, 75 + mySys.shakey,160,50,0);
                    DrawRectangle(920 + mySys.shakex, 125 + mySys.shakey,160,90,0);
                    DrawText(font, "Combo",new Vector2(935 + mySys.shakex,74 + mySys.shakey),battleTextColor);
                    DrawText(font, "x" + System.Convert.ToString(mySys.combo),new Vector2(970 + mySys.shakex,140 + mySys.shakey),battleTextColor);

                          // The battle text box appears in modes 2, 6, 7, 8, 9 and 11, and in mode
                          // 0 during round 1 only.
                          if(mySys.modeint == 2 || (mySys.modeint == 0 && mySys.round == 1) || mySys.modeint == 6 || mySys.modeint == 7 || mySys.modeint == 8 || mySys.modeint == 9 || mySys.modeint == 11)
                    {
                    LetsTalk();
                    }
                  
                    if(mySys.modeint == 1 || mySys.modeint == 12)
                    {
                        DrawMenu();
                        int yMod = 0;
                    int partySlot = 0;
                    int whichChar = 0;
                     yMod = (int)font.MeasureString(myChar[myQuest.party[partySlot]].name).X + 40;
    
                     // Battle menus come in groups of four per party member. currentmenu divided
                     // by 4 gives the party slot, and currentmenu mod 4 equal to 3 is target
                     // selection. For currentmenu 7, the slot is 1 and the reticle is shown.
                     partySlot = mySys.currentmenu / 4;
                     // On the level-up screen (mode 12), the portrait follows levelupwho instead
                     // of the party member whose turn it is.
                     if(mySys.modeint == 12)
                    {
                        whichChar = mySys.levelupwho;
                    }
                     else{
                                     whichChar = myQuest.party[partySlot];
                               }
                        DrawRectangle(146,450,106,104, 0);
                                                   // The portrait is chosen by comparing the
                                                   // character's name, so a name other than these four
                                                   // leaves the frame empty.
                                                   if(myChar[whichChar].name == "DEM")
                                                   {
                                                       spriteBatch.Draw(SpDemP1, new Rectangle(149, 452, 100, 100), Color.White);
                                                   }
                                                   if(myChar[whichChar].name == "SARA")
                                                   {
                                                       spriteBatch.Draw(SpSaraP1, new Rectangle(149, 452, 100, 100), Color.White);
                                                   }
                                                   if(myChar[whichChar].name == "ERIK")
                                                   {
                                                       spriteBatch.Draw(SpErikP1, new Rectangle(149, 452, 100, 100), Color.White);
                                                   }
                                                   if(myChar[whichChar].name == "LITA")
                                                   {
                                                       spriteBatch.Draw(SpLitaP1, new Rectangle(149, 452, 100, 100), Color.White);
                                                   }
                                if((mySys.currentmenu % 4) == 3)
                                {
                                    int targetX = 0;
                                      // A posTarget of 1000 means the whole group is targeted. Any
                                      // other value marks one target, found through validtarget at
                                      // the highlighted menu row (current plus topChoice).
                                      if(myAttack[partySlot].posTarget != 1000)
                                            {
                             targetX = myMonster[mySys.validtarget[myMenu[mySys.currentmenu].current + myMenu[mySys.currentmenu].topChoice]].coordinate;
                // The x offset centers the 59-pixel reticle on the monster. For size 1 the reticle
                // sits at coordinate + 70, and its center (+99.5) meets the 201-wide sprite's
                // center (+100.5). For size 3 the offset is 370, against an 801-wide sprite.
                switch(myMonster[mySys.validtarget[myMenu[mySys.currentmenu].current + myMenu[mySys.currentmenu].topChoice]].size)
                    {
                        case 0:
                            targetX = targetX + 20;
                            break;
                            case 1:
                            targetX = targetX + 70;
                            break;
                            case 2:
                            targetX = targetX + 170;
                            break;
                            case 3:
                            targetX = targetX + 370;
                            break;
                    }
                    // The reticle switches between its two images with the shared whichanimate
                    // value.
                    if(mySys.whichanimate == 0)
                    {
                        spriteBatch.Draw(SpTargetA,new Rectangle(targetX, 320, 59,59), Color.White);
                    }
                        else{
                        spriteBatch.Draw(SpTargetB,new Rectangle(targetX, 320, 59,59), Color.White);
                            }
                }
                else
                {
                    // Group targeting draws one reticle over each monster listed in grouplocations
                    // for the highlighted group, groupsize entries in all.
                    for(int i = 0; i < myBattle.groupsize[myMenu[mySys.currentmenu].current + myMenu[mySys.currentmenu].topChoice]; i++)
                    {
                        targetX = myMonster[myBattle.grouplocations[myMenu[mySys.currentmenu].current + myMenu[mySys.currentmenu].topChoice,i]].coordinate;
                switch(myMonster[myBattle.grouplocations[myMenu[mySys.currentmenu].current + myMenu[mySys.currentmenu].topChoice,i]].size)
                    {
                        case 0:
                            targetX = targetX + 20;
                            break;
                            case 1:
                            targetX = targetX + 70;
                            break;
                            case 2:
                            targetX = targetX + 170;
                            break;
                            case 3:
                            targetX = targetX + 370;
                            break;
                    }
                    if(mySys.whichanimate == 0)
                    {
                        spriteBatch.Draw(SpTargetA,new Rectangle(targetX, 320, 59,59), Color.White);
                    }
                        else{
                        spriteBatch.Draw(SpTargetB,new Rectangle(targetX, 320, 59,59), Color.White);
                            }
                    }
                }
                                }
                      DrawDescription();
                    }
                    break;
                    
    case "Map":
        
  // Per-frame scroll offsets for the map: mapmove is the horizontal pixel shift and yoffmove the
  // vertical one. updatemove becomes true on the frame the player's step is committed.
  int mapmove = 0;
int yoffmove = 0;
 bool updatemove = false;
    // Holding B while the player is mid-step and scrollchar is even takes one extra tick from the
    // scroll stage and from the four party members. Together with the normal decrement, a 12-frame
    // widescreen step finishes in 6 frames. An 11-frame step does as well: 11 goes to 10 on the
    // first frame, then two per frame after that.
    if(mySys.holdB == true && myLiving[0].scrollchar != 0 && (myLiving[0].scrollchar % 2 == 0))
                     {
                         mySys.scrollstage--;
                     for(int i = 0; i < 4; i++)
                     {
                         if(myLiving[i].scrollchar != 0 && (myLiving[i].scrollchar % 2 == 0))
                         {
                             myLiving[i].scrollchar = myLiving[i].scrollchar - 1;
                         }
                     }
                     }
                      // Slots 4 to 49 follow scripted walk routines; slots 0 to 3 never walk here.
                      for(int i = 4; i < 50; i++)   
                     
                    {
                        //monster positions
                        if(myLiving[i].scrollchar == 0 && mySys.controlmode == "Move")
                        {
                            // The interval timer only counts while the character is standing still
                            // and the player is in Move control, so characters freeze during talk
                            // and menus.
                            myLiving[i].whichinterval = myLiving[i].whichinterval + 1;
                        }
                        // Each direction entry runs once the timer reaches intervals. The
                        // character turns to face that way first, and facing 1 is up. If the next
                        // tile is the player's current tile or the tile the player is moving to,
                        // no step happens, and the timer waits another full interval before trying
                        // again.
                        if(myLiving[i].walkroutine[myLiving[i].whichwalkroutine] == "Up" &&
                            myLiving[i].whichinterval == myLiving[i].intervals)
                        {
                            myLiving[i].whichinterval = 0;
                            myLiving[i].facing = 1;
                            if((myLiving[i].coordinates[0] == myLiving[0].coordinates[0] && 
                                 myLiving[i].coordinates[1] - 1 == myLiving[0].coordinates[1]) ||
                                  (myLiving[i].coordinates[0] == myLiving[0].destination[0] && 
                                 myLiving[i].coordinates[1] - 1 == myLiving[0].destination[1]))
                        {
                            
                        }
                        else{
                            // Moving code 1 is up. scrollchar holds the frames the step takes: 12
                            // in widescreen, 11 otherwise. destination reserves the target tile at
                            // once, and the coordinates only change when the step ends.
                            myLiving[i].moving = 1;
                            if(mySys.widescreen == true)
                            myLiving[i].scrollchar = 12;
                            else
                            myLiving[i].scrollchar = 11;
                            myLiving[i].whichsteps = myLiving[i].whichsteps + 1;
                              myLiving[i].destination[0] = myLiving[i].coordinates[0];
                              myLiving[i].destination[1] = myLiving[i].coordinates[1] - 1;
                            
                            // After the number of steps in this routine entry, the routine moves
                            // to its next entry and the step count starts over.
                            if(myLiving[i].whichsteps == myLiving[i].steps[myLiving[i].whichwalkroutine])
                            {
                                
                                myLiving[i].whichwalkroutine = myLiving[i].whichwalkroutine + 1;
                                myLiving[i].whichsteps = 0;
                            }
                        }

                        }
                         if(myLiving[i].walkroutine[myLiving[i].whichwalkroutine] == "Down" &&
                            myLiving[i].whichinterval == myLiving[i].intervals)
                        {
                            myLiving[i].whichinterval = 0;
                            myLiving[i].facing = 0;
                             if((myLiving[i].coordinates[0] == myLiving[0].coordinates[0] && 
                                 myLiving[i].coordinates[1] + 1 == myLiving[0].coordinates[1]) ||
                                  (myLiving[i].coordinates[0] == myLiving[0].destination[0] && 
                                 myLiving[i].coordinates[1] + 1 == myLiving[0].destination[1]))
                        {
                            
                        }
                        else{
                            // Down uses moving code 0 and facing 0, adding one to the row held in
                            // coordinates[1].
                            myLiving[i].moving = 0;
                            if(mySys.widescreen == true)
                            myLiving[i].scrollchar = 12;
                            else
                            myLiving[i].scrollchar = 11;
                            myLiving[i].whichsteps = myLiving[i].whichsteps + 1;
                            
                              myLiving[i].destination[0] = myLiving[i].coordinates[0];
                              myLiving[i].destination[1] = myLiving[i].coordinates[1] + 1;

                             if(myLiving[i].whichsteps == myLiving[i].steps[myLiving[i].whichwalkroutine])
                            {
                                myLiving[i].whichwalkroutine = myLiving[i].whichwalkroutine + 1;
                                myLiving[i].whichsteps = 0;
                            }
                  }
                        }
                         if(myLiving[i].walkroutine[myLiving[i].whichwalkroutine] == "Left" &&
                            myLiving[i].whichinterval == myLiving[i].intervals)
                        {
                            myLiving[i].whichinterval = 0;
                            myLiving[i].facing = 2;
                            if((myLiving[i].coordinates[0] - 1 == myLiving[0].coordinates[0] && 
                                 myLiving[i].coordinates[1] == myLiving[0].coordinates[1]) ||
                                  (myLiving[i].coordinates[0] - 1 == myLiving[0].destination[0] && 
                                 myLiving[i].coordinates[1] == myLiving[0].destination[1]))
                        {
                            
                        }
                        else{
                            // Left uses moving code 2 and facing 2, taking one from the column
                            // held in coordinates[0].
                            myLiving[i].moving = 2;
                            if(mySys.widescreen == true)
                            myLiving[i].scrollchar = 12;
                            else
                            myLiving[i].scrollchar = 11;
                            myLiving[i].whichsteps = myLiving[i].whichsteps + 1;
                              myLiving[i].destination[0] = myLiving[i].coordinates[0] - 1;
                              myLiving[i].destination[1] = myLiving[i].coordinates[1];
                              if(myLiving[i].whichsteps == myLiving[i].steps[myLiving[i].whichwalkroutine])
                            {
                                myLiving[i].whichwalkroutine = myLiving[i].whichwalkroutine + 1;
                                myLiving[i].whichsteps = 0;
                            }
                        }
                        }
                         if(myLiving[i].walkroutine[myLiving[i].whichwalkroutine] == "Right" &&
                            myLiving[i].whichinterval == myLiving[i].intervals)
                        {
                            myLiving[i].whichinterval = 0;
                            myLiving[i].facing = 3;
                              if((myLiving[i].coordinates[0] + 1 == myLiving[0].coordinates[0] && 
                                 myLiving[i].coordinates[1] == myLiving[0].coordinates[1]) ||
                                  (myLiving[i].coordinates[0] + 1 == myLiving[0].destination[0] && 
                                 myLiving[i].coordinates[1] == myLiving[0].destination[1]))
                        {
                            
                        }
                        else{
                            // Right uses moving code 3 and facing 3.
                            myLiving[i].moving = 3;
                            if(mySys.widescreen == true)
                            myLiving[i].scrollchar = 12;
                            else
                            myLiving[i].scrollchar = 11;
                            myLiving[i].whichsteps = myLiving[i].whichsteps + 1;
                              myLiving[i].destination[0] = myLiving[i].coordinates[0] + 1;
                              myLiving[i].destination[1] = myLiving[i].coordinates[1];
                              if(myLiving[i].whichsteps == myLiving[i].steps[myLiving[i].whichwalkroutine])
                            {
                                myLiving[i].whichwalkroutine = myLiving[i].whichwalkroutine + 1;
                                myLiving[i].whichsteps = 0;
                            }
                        }
                        }

                        //repeat
                        if(myLiving[i].walkroutine[myLiving[i].whichwalkroutine] == "Repeat" &&
                            myLiving[i].whichinterval == myLiving[i].intervals)
                        {
                            // A Repeat entry sends the routine back to entry 0. The timer is set
                            // one short of intervals, so the first entry runs on the next counted
                            // frame rather than after a full wait.
                            myLiving[i].whichinterval = myLiving[i].intervals - 1;
                            myLiving[i].whichwalkroutine = 0;
                        }
                    }

                       // Advances every character that is mid-step, the player's slot 0 included.
                       // The pixel offset grows by 4 per frame in widescreen (12 frames, 48
                       // pixels, one tile) or by 3 otherwise. For example, scrollchar 12 becomes
                       // 11 and gives yoff = (12 − 11) × 4 = 4.
                       for(int i = 0; i < 50; i++)
                     {
                         if(myLiving[i].scrollchar != 0)
                         {
                             myLiving[i].scrollchar = myLiving[i].scrollchar - 1;
                     switch(myLiving[i].moving)
                     {
            case 0://down
                if(mySys.widescreen == true)
            {
                  myLiving[i].yoff = ((12 - myLiving[i].scrollchar)*4);
            }
                else{
                         myLiving[i].yoff = ((11 - myLiving[i].scrollchar)*3);
                }
                // At the end of a step the offset is cleared and the tile coordinate is committed.
                // During the step the sprite is drawn at its old tile plus the offset. Maps 2 and
                // 94 wrap, so stepping down off the last row lands on row 0.
                if(myLiving[i].scrollchar == 0)
                {
                  myLiving[i].yoff = 0;
                  if(myLiving[i].coordinates[1] == myDungeon.mapheight[myQuest.map] - 1 && (myQuest.map == 2 || myQuest.map == 94))
                  {
                      myLiving[i].coordinates[1] = 0;
                  }
                  else{
                      myLiving[i].coordinates[1] = myLiving[i].coordinates[1] + 1;
                  }
                }
                 break;
            case 1: //up
                     if(mySys.widescreen == true)
            {
                  myLiving[i].yoff = -((12 - myLiving[i].scrollchar)*4);
            }
                else{
                         myLiving[i].yoff = -((11 - myLiving[i].scrollchar)*3);
                }
                if(myLiving[i].scrollchar == 0)
                {
                  myLiving[i].yoff = 0;
                  // Stepping up from row 0 on a wrapping map lands on the last row.
                  if(myLiving[i].coordinates[1] == 0 && (myQuest.map == 2 || myQuest.map == 94))
                  {
                      myLiving[i].coordinates[1] = myDungeon.mapheight[myQuest.map] - 1;
                  }
                  else{
                      myLiving[i].coordinates[1] = myLiving[i].coordinates[1] - 1;
                  }
                  
                }
                
             break;
             case 3: //right
                      if(mySys.widescreen == true)
            {
                  myLiving[i].xoff = ((12 - myLiving[i].scrollchar)*4);
            }
                else{
                         myLiving[i].xoff= ((11 - myLiving[i].scrollchar)*3);
                }
                if(myLiving[i].scrollchar == 0)
                {
                  myLiving[i].xoff = 0;
                   // Stepping right off the last column of a wrapping map lands on column 0.
                   if(myLiving[i].coordinates[0] == myDungeon.mapwidth[myQuest.map] - 1 && (myQuest.map == 2 || myQuest.map == 94))
                  {
                      myLiving[i].coordinates[0] = 0;
                  }
                  else{
                       myLiving[i].coordinates[0] = myLiving[i].coordinates[0] + 1;
                  }
                }
               
             break;
             case 2: //left
                      if(mySys.widescreen == true)
            {
                  myLiving[i].xoff = -((12 - myLiving[i].scrollchar)*4);
            }
                else{
                         myLiving[i].xoff = -((11 - myLiving[i].scrollchar)*3);
                }
                if(myLiving[i].scrollchar == 0)
                {
                  myLiving[i].xoff = 0;
                  // Stepping left from column 0 of a wrapping map lands on the last column.
                  if(myLiving[i].coordinates[0] == 0 && (myQuest.map == 2 || myQuest.map == 94))
                  {
                      myLiving[i].coordinates[0] = myDungeon.mapwidth[myQuest.map] - 1;
                  }
                  else{
                      myLiving[i].coordinates[0] = myLiving[i].coordinates[0] - 1;
                  }
                  
                }
                
             break;
                     }
                         }
                         else{
                             //frees you up to move
                             myLiving[i].moving = 99;
                         }

                   
                     }
                // Player scroll. myQuest.cordinates is held as [row, column], the reverse of the
                // [column, row] order in myLiving. The map moves against the walking direction:
                // walking down slides the tiles up. In widescreen the first frame of a down step
                // has stage 11 after the decrement, so yoffmove = −(1 × 4) = −4.
                if(mySys.scrollstage != 0)
                  {
                      mySys.scrollstage--;
                      switch(mySys.scrolldirection)
                      {
                          case "Down":
                     myLiving[0].facing = 0;
                   if(mySys.widescreen == true)
                     {
                         yoffmove = (-((12 - mySys.scrollstage) * 4));
                     }
                     else{
                      yoffmove = (-((11 - mySys.scrollstage) * 3));
                     }
                                      // On the last frame the offset goes to 0 and the row is
                                      // committed, wrapping on maps 2 and 94, so the grid is drawn
                                      // centered on the new tile in the same frame.
                                      if(mySys.scrollstage == 0)
                                      {
                                          yoffmove = 0;
                                          if((myQuest.map == 2 || myQuest.map == 94) & myQuest.cordinates[0] == myDungeon.mapheight[myQuest.map] - 1)
                                          {
                                          myQuest.cordinates[0] = 0;
                                          }
                                          else{
                                              myQuest.cordinates[0] = myQuest.cordinates[0] + 1;
                                          }
                              updatemove = true;
                            
                                      }
                          
                          break;
                          case "Up":
                        
                                     myLiving[0].facing = 1;
                   if(mySys.widescreen == true)
                     {
                         // Walking up slides the tiles down by a growing positive offset, then
                         // commits one row up, wrapping to the last row.
                         yoffmove = (((12 - mySys.scrollstage) * 4));
                     }
                     else{
                      yoffmove = (((11 - mySys.scrollstage) * 3));
                     }
                                    if(mySys.scrollstage == 0)
                                    {
                                        yoffmove = 0;
                                      if((myQuest.map == 2 || myQuest.map == 94) & myQuest.cordinates[0] == 0)
                                      {
                                          myQuest.cordinates[0] = myDungeon.mapheight[myQuest.map] - 1;
                                      }
                                      else{
                                          myQuest.cordinates[0] = myQuest.cordinates[0] - 1;
                                      }
                          updatemove = true;
                         
                                    }
                              break;
                              case "Right":
                   myLiving[0].facing = 3;
                     if(mySys.widescreen == true)
                     {
                         // Walking right slides the tiles left, then commits one column right,
                         // wrapping to column 0.
                         mapmove = (-((12 - mySys.scrollstage) * 4));
                     }
                     else{
                      mapmove = (-((11 - mySys.scrollstage) * 3));
                     }
                                    if(mySys.scrollstage == 0)
                                    {
                                        mapmove = 0;
                                      if((myQuest.map == 2 || myQuest.map == 94) && myQuest.cordinates[1] == myDungeon.mapwidth[myQuest.map] - 1)
                                      {
                                          myQuest.cordinates[1] = 0;
                                      }
                                      else{
                                          myQuest.cordinates[1] = myQuest.cordinates[1] + 1;
                                      }
                           updatemove = true;
                          
                                    }
                              break;
                          case "Left":
                   myLiving[0].facing = 2;
                       if(mySys.widescreen == true)
                     {
                         // Walking left slides the tiles right, then commits one column left,
                         // wrapping to the last column.
                         mapmove = (((12 - mySys.scrollstage) * 4));
                     }
                     else{
                      mapmove = (((11 - mySys.scrollstage) * 3));
                     }
                                    if(mySys.scrollstage == 0)
                                    {
                                        mapmove = 0;
                                      if((myQuest.map == 2 || myQuest.map == 94) && myQuest.cordinates[1] == 0)
                                      {
                                          myQuest.cordinates[1] = myDungeon.mapwidth[myQuest.map] - 1;
                                      }
                                      else{
                                          myQuest.cordinates[1] = myQuest.cordinates[1] - 1;
                                      }
                          updatemove = true;

                                    }

                              break;
                      }

                    
                  }
                  
                  if(updatemove == true)
                  {
                    // Runs only on the frame a player step ends, after the coordinates are
                    // updated, so events are checked against the tile just reached.
                    CheckForEvent();
                    
                  }
                
                  int xMod = 0;
                  // Effect 1 breaks the map up on leaving it. LoadNewMap runs on the first frame
                  // only, while the counter is still 0. xMod is the counter divided by 6: 0 on
                  // counts 1–5, 1 on 6–11, 2 on 12–17 and 3 on 18–23.
                  if(mySys.VisualEffect == 1)
                  {
                      if(mySys.VisualEffectCount == 0)
                      {
                          
                      LoadNewMap();

                      }
                      mySys.VisualEffectCount = mySys.VisualEffectCount + 1;
                      xMod = mySys.VisualEffectCount / 6;
                      // At count 24 xMod reaches 4. The effect hands over to effect 2 with the
                      // counter at 16, and SwitchMap runs. xMod is still 4 for the rest of this
                      // frame, so the pieces take their source from zero-sized rectangles.
                      if(xMod == 4)
                      {
                        mySys.VisualEffectCount = 16;
                        mySys.VisualEffect = 2;
                        SwitchMap();
                        // On some arrivals the rebuild is skipped: a dialogue opens and input is
                        // freed at once. The first case also moves myQuest.story on, so it fires
                        // only once.
                        if(myQuest.story == 3 && (myQuest.map == 2 || myQuest.map == 94))
                        {
                            QuickDialogue(36);
                               mySys.canMove = true;
                            mySys.VisualEffect = 0;
                            mySys.VisualEffectCount = 0;
                            myQuest.story = 4;
                        }
                        if(myQuest.map == 48 && myQuest.cordinates[0] < 8)
                        {
                            QuickDialogue(207);
                               mySys.canMove = true;
                            mySys.VisualEffect = 0;
                            mySys.VisualEffectCount = 0;
                        }
                      }
                  }
                  // Effect 2 rebuilds the new map. The counter counts down from 16, and xMod is
                  // the counter divided by 4: 3 on counts 15–12, 2 on 11–8, 1 on 7–4. At count 3
                  // xMod is 0, and the effect ends before tiles are drawn, so that frame draws
                  // normally.
                  if(mySys.VisualEffect == 2)
                  {
                      mySys.VisualEffectCount = mySys.VisualEffectCount - 1;
                      xMod = mySys.VisualEffectCount / 4;
                      
                      if(xMod == 0)
                      {
                          mySys.VisualEffectCount = 0;
                        mySys.VisualEffect = 0;
                        mySys.canMove = true;
                        // Arrival dialogues that depend on the story stage. Where story is moved
                        // on, the dialogue fires only once. The map 22 and map 51 checks change no
                        // state of their own, so they fire again on every arrival while their
                        // condition holds.
                        if(myQuest.map == 3 && myQuest.story == 4)
                        {
                            QuickDialogue(284);
                            myQuest.story = 5;

                        }
                        if(myQuest.map == 22 && myQuest.story == 9)
                        {
                                QuickDialogue(253);
                        }
                        if(myQuest.map == 37 && myQuest.story == 13)
                        {
                                myQuest.story = 14;
                                QuickDialogue(247);
                        }
                        if(myQuest.map == 40 && myQuest.story == 14)
                        {
                                myQuest.story = 15;
                                QuickDialogue(158);
                        }
                        if(myQuest.map == 2 && myQuest.cordinates[1] == 80 && myQuest.cordinates[0] == 15 && myQuest.story == 16)
                        {
                                myQuest.story = 17;
                                QuickDialogue(170);
                        }
                        if(myQuest.map == 43 && myQuest.story == 17)
                        {
                                myQuest.story = 18;
                                QuickDialogue(256);
                        }
                        if(myQuest.map == 51 && myQuest.chest[45] == false)
                        {
                                QuickDialogue(172);
                        }
                      }
                      
                  }

                          // The tile grid, and both character passes below, are drawn only in
                          // widescreen. The grid is 17 rows by 29 columns around the player,
                          // offset by −8 rows and −13 columns. Each 16-pixel cell is drawn at 48
                          // pixels, one tile up and left of the screen edge, so the scroll offset
                          // never shows a gap. The player's tile lands at (576,336).
                          if(mySys.widescreen == true)
                          {
                    for(int i = 0; i < 17; i++)
                    {
                        for(int j = 0; j < 29; j++)
                        {
                            // Cells inside the map bounds read the tile value. Cells outside go to
                            // the wrapping or filler branch further down.
                            if(i + myQuest.cordinates[0] - 8 >= 0 && j + myQuest.cordinates[1] - 13 >= 0 && i + myQuest.cordinates[0] - 8 < myDungeon.mapheight[myQuest.map] && j + myQuest.cordinates[1] - 13 < myDungeon.mapwidth[myQuest.map])
                            {
                      // Tile values index a tileset 50 cells wide: value mod 50 is the column and
                      // value divided by 50 the row. Value 123 reads column 23, row 2, at source
                      // (368,32). Row × 50 + column is the value again, used to look up that
                      // tile's animation flag for this map's tileset.
                      int tileColumn = myDungeon.map[myQuest.map][i + myQuest.cordinates[0] - 8,j + myQuest.cordinates[1] - 13] % 50;
                      int tileRow = myDungeon.map[myQuest.map][i + myQuest.cordinates[0] - 8,j + myQuest.cordinates[1] - 13] / 50;
                       // loadedmap 0 reads tiles from SpCurrentMapA and any other value from
                       // SpCurrentMapB. Either way the tile is skipped while that texture is null.
                       if(mySys.loadedmap == 0 && SpCurrentMapA != null)
                       {
                          if(mySys.VisualEffect != 1 && mySys.VisualEffect != 2)
                          {
                              // Flag 1 moves the source x by whichanimate pixels. Flag 2 swaps to
                              // column 0 of the next tileset row whenever whichanimate is not 0.
                              // Other tiles are static.
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn + mySys.whichanimate, 16 * tileRow, 16, 16), Color.White);
                              }
                              else{
                                  if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 2)
                                  {
                                      if(mySys.whichanimate == 0)
                                      {
                                   spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn, 16 * tileRow, 16, 16), Color.White);
                                      }
                                      else{
                                   spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(0, 16 * (tileRow + 1) , 16, 16), Color.White);
                                      }
                                  }
                                  else{
                              spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn, 16 * tileRow, 16, 16), Color.White);
                                  }
                              }
                          }
                          else{
                            // During a map transition each tile is drawn as four 24-pixel
                            // quarters. Each quarter samples an 8-pixel quarter of the source
                            // shrunk by xMod on every side. At xMod 0 the tile looks whole; at
                            // xMod 3 only a 2-pixel center of each quarter is stretched, which
                            // makes a coarse blocky look.
                            if(mySys.VisualEffect == 1 || mySys.VisualEffect == 2)
                          {
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod, 8-xMod*2, 8-xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod, 8 - xMod*2, 8 - xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod + 8, 8-xMod*2, 8-xMod*2), Color.White);
                         spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod + 8, 8 - xMod*2, 8 - xMod*2), Color.White);
                              }
                              else{
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod, 8-xMod*2, 8-xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod, 8 - xMod*2, 8 - xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod + 8, 8-xMod*2, 8-xMod*2), Color.White);
                         spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod + 8, 8 - xMod*2, 8 - xMod*2), Color.White);
                              }
                          }
                          }

                       }
                       else{
                           if(SpCurrentMapB != null)
                           {
                          if(mySys.VisualEffect != 1 && mySys.VisualEffect != 2)
                          {
                           // Records the last tile drawn in testvalues; nothing in this method
                           // reads them back.
                           mySys.testvalues[0] = myQuest.map;
                                 mySys.testvalues[1] = tileRow;
                                  mySys.testvalues[2] = tileColumn;
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn + mySys.whichanimate, 16 * tileRow, 16, 16), Color.White);
                              }
                              else{
                                  if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 2)
                                  {
                                      if(mySys.whichanimate == 0)
                                      {
                                   spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn, 16 * tileRow, 16, 16), Color.White);
                                      }
                                      else{
                                   spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(0, 16 * (tileRow + 1) , 16, 16), Color.White);
                                      }
                                  }
                                  else{
                              spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn, 16 * tileRow, 16, 16), Color.White);
                                  }
                              }
                          }
                          else{
                            if(mySys.VisualEffect == 1 || mySys.VisualEffect == 2)
                          {
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod, 8-xMod*2, 8-xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod, 8 - xMod*2, 8 - xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod + 8, 8-xMod*2, 8-xMod*2), Color.White);
                         spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod + 8, 8 - xMod*2, 8 - xMod*2), Color.White);
                              }
                              else{
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod, 8-xMod*2, 8-xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod, 8 - xMod*2, 8 - xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod, 16 * tileRow + xMod + 8, 8-xMod*2, 8-xMod*2), Color.White);
                         spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(16 * tileColumn + xMod + 8, 16 * tileRow + xMod + 8, 8 - xMod*2, 8 - xMod*2), Color.White);
                              }
                          }
                          }
                           }
                              }
                              
                            }
                                else{
                                    // On map 94 cells outside the bounds wrap once around the map.
                                    // With a width of 100, column −3 reads column 97 and column
                                    // 102 reads column 2. Rows wrap the same way against
                                    // mapheight.
                                    if(myQuest.map == 94)
                                    {
                                        
                                        int mapColumn = j + myQuest.cordinates[1] - 13;
                                        int mapRow = i + myQuest.cordinates[0] - 8;
                                        if(mapColumn < 0)
                                        {
                                            mapColumn = myDungeon.mapwidth[myQuest.map] + mapColumn;
                                        }
                                        else{
                                        if(mapColumn >= myDungeon.mapwidth[myQuest.map])
                                        {
                                            mapColumn = mapColumn - myDungeon.mapwidth[myQuest.map];
                                        }
                                        }
                                         if(mapRow < 0)
                                        {
                                            mapRow = myDungeon.mapheight[myQuest.map] + mapRow;
                                        }
                                           else{
                                        if(mapRow >= myDungeon.mapheight[myQuest.map])
                                        {
                                            mapRow = mapRow - myDungeon.mapheight[myQuest.map];
                                        }
                                           }

                                     int tileColumn = myDungeon.map[myQuest.map][mapRow,mapColumn] % 50;
                      int tileRow = myDungeon.map[myQuest.map][mapRow,mapColumn] / 50;

                       // The wrapped view has no transition pieces; only flag-1 animation is
                       // applied.
                       if(mySys.loadedmap == 0 && SpCurrentMapA != null)
                       {

                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn + mySys.whichanimate, 16 * tileRow, 16, 16), Color.White);
                              }
                              else{
                              spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn, 16 * tileRow, 16, 16), Color.White);
                              }

                      
                          }
                          else{
                             if(SpCurrentMapB != null)
                             {
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][tileRow * 50 + tileColumn] == 1)
                              {
                           spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn + mySys.whichanimate, 16 * tileRow, 16, 16), Color.White);
                              }
                              else{
                              spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(16 * tileColumn, 16 * tileRow, 16, 16), Color.White);
                              }
                             }
                             
                              }
                                    }
                                    else
                                    {
                       // On other maps, cells outside the bounds are filled with the tileset's
                       // first cell, animated by that cell's own flag. The transition pieces
                       // sample the corner of the same cell.
                       if(mySys.loadedmap == 0 && SpCurrentMapA != null)
                       {
                           if(mySys.VisualEffect == 1 || mySys.VisualEffect == 2)
                          {
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove,i*48 - 48 + yoffmove, 24, 24), new Rectangle(xMod, xMod, 8-xMod*2, 8-xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove, 24, 24), new Rectangle(xMod + 8, xMod, 8 - xMod*2, 8 - xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(xMod, xMod + 8, 8-xMod*2, 8-xMod*2), Color.White);
                         spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(xMod + 8, xMod + 8, 8 - xMod*2, 8 - xMod*2), Color.White);

                          }
                          else{
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][0] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(mySys.whichanimate, 0, 16, 16), Color.White);
                              }
                              else{
                                   spriteBatch.Draw(SpCurrentMapA, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(0, 0, 16, 16), Color.White);
                              }
                          }
                       }
                       else{
                          if(SpCurrentMapB != null)
                          {
                          if(mySys.VisualEffect == 1 || mySys.VisualEffect == 2)
                          {
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 24, 24), new Rectangle(xMod, xMod, 8-xMod*2, 8-xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove, 24, 24), new Rectangle(xMod + 8, xMod, 8 - xMod*2, 8 - xMod*2), Color.White);
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(xMod, xMod + 8, 8-xMod*2, 8-xMod*2), Color.White);
                         spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove + 24, i*48 - 48 + yoffmove + 24, 24, 24), new Rectangle(xMod + 8, xMod + 8, 8 - xMod*2, 8 - xMod*2), Color.White);
                          }
                          else{
                              if(myDungeon.animated[myDungeon.tilemap[myQuest.map]][0] == 1)
                              {
                            spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(mySys.whichanimate, 0, 16, 16), Color.White);
                              }
                              else{
                                   spriteBatch.Draw(SpCurrentMapB, new Rectangle(j*48 - 48 + mapmove, i*48 - 48 + yoffmove, 48, 48), new Rectangle(0, 0, 16, 16), Color.White);
                              }
                          }
                          }
                       }
                       }

                            }
                    }
                    }
                          }

                        // First character pass: everything except floor 1. Slots are walked from
                        // 49 down to 0, so lower slots are drawn later and the player in slot 0
                        // ends up on top within a tile. A which of 1000 marks an empty slot. The
                        // source column is 16 × whichanimation + 80 × facing, five 16-pixel frames
                        // per facing; the row is which × 16.
                        int whichDraw = 0;
                        if(mySys.widescreen == true)
                        {
                   for(int i = 0; i < 17; i++)
                    {
                        for(int j = 0; j < 29; j++)
                        {
                            for(int k = 49; k >= 0; k--)
                            {
                                 if(myLiving[k].which != 1000)
                                   {
                                       // A character is matched to the screen cell by its [column,
                                       // row] coordinates. The xoff and yoff from its step are
                                       // added on top of the map scroll offsets.
                                       if(myLiving[k].coordinates[0] == j + myQuest.cordinates[1] - 13 && myLiving[k].coordinates[1] == i + myQuest.cordinates[0] - 8)
                                       {
                                           whichDraw = myLiving[k].which;
                                           // which values 31 to 36 are drawn at alpha 60.
                                           // Characters marked transparent are drawn at 191, and
                                           // other floor-0 characters are drawn opaque.
                                           if(myLiving[k].which >= 31 && myLiving[k].which <= 36)
                                           {
                                               spriteBatch.Draw(SpCharacters[0], new Rectangle(j*48 - 48 + mapmove + myLiving[k].xoff, i*48 - 48 + yoffmove + myLiving[k].yoff, 48, 48), new Rectangle(16 * myLiving[k].whichanimation + 80 * myLiving[k].facing, whichDraw * 16, 16, 16), new Color(255,255,255,60));
                                           }
                                           else{
                                               if(myLiving[k].transparent == true)
                                               {
                                                   spriteBatch.Draw(SpCharacters[0], new Rectangle(j*48 - 48 + mapmove + myLiving[k].xoff, i*48 - 48 + yoffmove + myLiving[k].yoff, 48, 48), new Rectangle(16 * myLiving[k].whichanimation + 80 * myLiving[k].facing, whichDraw * 16, 16, 16), new Color(255,255,255,191));
                                               }
                                               else{
                                                   if(myLiving[k].floor == 0)
                                                   {
                                                       spriteBatch.Draw(SpCharacters[0], new Rectangle(j*48 - 48 + mapmove + myLiving[k].xoff, i*48 - 48 + yoffmove + myLiving[k].yoff, 48, 48), new Rectangle(16 * myLiving[k].whichanimation + 80 * myLiving[k].facing, whichDraw * 16, 16, 16), Color.White);
                                                   }
                                               }
                                           }
                                       }
                                   }
                            }
                        }
                    }
                        }

                        // While ascending, the player's frame is drawn again at the player's fixed
                        // screen tile, raised by flyingheight. Source row 496 is 16-pixel row 31.
                        if(mySys.ascendingstatus != 0)
                        {
                            spriteBatch.Draw(SpCharacters[0], new Rectangle(576, 336 + mySys.flyingheight, 48, 48), new Rectangle(16 * myLiving[0].whichanimation + 80 * myLiving[0].facing, 496, 16, 16), Color.White);
                        }

                        // Second character pass: only floor-1 characters. They are drawn after the
                        // first pass and the ascending sprite, so they cover them.
                        whichDraw = 0;
                        if(mySys.widescreen == true)
                        {
                   for(int i = 0; i < 17; i++)
                    {
                        for(int j = 0; j < 29; j++)
                        {
                            for(int k = 49; k >= 0; k--)
                            {
                                 if(myLiving[k].which != 1000)
                                   {
                                       if(myLiving[k].coordinates[0] == j + myQuest.cordinates[1] - 13 && myLiving[k].coordinates[1] == i + myQuest.cordinates[0] - 8)
                                       {
                                           whichDraw = myLiving[k].which;
                                           if(myLiving[k].floor == 1)
                                           {
                                               spriteBatch.Draw(SpCharacters[0], new Rectangle(j*48 - 48 + mapmove + myLiving[k].xoff, i*48 - 48 + yoffmove + myLiving[k].yoff, 48, 48), new Rectangle(16 * myLiving[k].whichanimation + 80 * myLiving[k].facing, whichDraw * 16, 16, 16), Color.White);
                                           }
                                       }
                                   }
                            }
                        }
                    }
                        }

                        // Debug overlay. It shows the player's living coordinates as column, row
                        // with the map number, then the raw tile value under the player and the
                        // map's tileset index.
                        if(mySys.debugmode != 0)
                        {
                            spriteBatch.Draw(SpTalk, new Vector2(950, 600), Color.White);
                            DrawText(font, myLiving[0].coordinates[0].ToString() + ", " + myLiving[0].coordinates[1].ToString() + " (" + System.Convert.ToString(myQuest.map) + ")", new Vector2(960, 602), Color.White);
                            DrawText(font, System.Convert.ToString(myDungeon.map[myQuest.map][myQuest.cordinates[0], myQuest.cordinates[1]]) + " [" + System.Convert.ToString(myDungeon.tilemap[myQuest.map]) + "] ", new Vector2(960, 652), Color.White);
                        }

                     if(mySys.controlmode == "Talk")
                     {
                         // These dialogue pages put full-screen art behind the text and ask for
                         // song 6 every frame while they show. The black-tinted stretch first
                         // covers the whole view.
                         if (mySys.page == 36 || mySys.page == 37)
                          {
     mySys.newSong = 6;

                      spriteBatch.Draw(SpIntroCut, new Rectangle(0, 0, 1280, 720), Color.Black);
              spriteBatch.Draw(SpIntroCut, new Vector2(0, 0),Color.White);
                          }
                          if(mySys.page >= 207 && mySys.page <= 210)
                          {
    mySys.newSong = 6;
                    
                    spriteBatch.Draw(SpIntroCut, new Rectangle(0, 0, 1280, 720), Color.Black);
              spriteBatch.Draw(SpEndingCut, new Vector2(0, 0), Color.White);
                          }
                         //CUTSCENE DRAWING
                            if(myCutscene.CutsceneNumber != 0)
                            {
                                spriteBatch.Draw(SpBlackPixel, new Rectangle(0, 0, 1280, 720), Color.White);
                                for(int i = 0; i < myCutscene.progress; i++)
                                {
                                    spriteBatch.Draw(SpCutscenes[myCutscene.cutsceneslot[i]], new Vector2(myCutscene.XStart[i], myCutscene.YStart[i]), new Color(255,255,255,(int)myCutscene.transparency[i]));
                                }
                                mySys.newSong = myCutscene.defaultsong;
                                
                                myCutscene.AnimateProgress();
                            }


                     // The text box is drawn last in talk mode, so it covers the cutscene and any
                     // backdrop.
                     LetsTalk();
                     }
                     if(mySys.controlmode == "Menu")
                     {
                         // A first choice of "Slot A" marks the save-slot menu and adds its
                         // heading.
                         if(myMenu[mySys.currentmenu].choices[0] == "Slot A")
                         {
                             DrawRectangle(400, 400,430,50,0);
                    DrawText(font, "Choose Slot to Save",new Vector2(412,400), Color.White);
                         }
                         // && binds tighter than ||, so this means modes 17 to 20, or mode 24. The
                         // gold amount is right-aligned to x 1070 using its measured width; 60
                         // pixels of text start at 1010.
                         if(mySys.modeint >= 17 && mySys.modeint <= 20 || mySys.modeint == 24)
                         {
                             
                             DrawRectangle(880 , 330, 200, 60, 0);
                             DrawRectangle(880 , 390, 200, 60, 0);
                             DrawText(font, "Gold", new Vector2(925,330), Color.White);
                             String goldText = System.Convert.ToString(myQuest.gold);
                             Vector2 textSize = font.MeasureString(goldText);
                             int textWidth = (int)textSize.X;
                             DrawText(font, goldText,new Vector2(1070 - textWidth,390), Color.White);

                             //draw controls
                             if(mySys.modeint == 18)
                             {
                                         DrawRectangle(780, 170,300,150,0);
                                         DrawText(font,"Press",new Vector2(800,170),Color.White);
                                     switch(mySys.lastcontrolmethod)
                                     {
                                     case 0:
                                        if(MySettings.usecustomcontrollercontrols == true)
                                        {
                                           
                                           DrawText(font,System.Convert.ToString(MySettings.CustomXFly),new Vector2(800,210),Color.White);
                                        }
                                        else{
                                            DrawText(font,System.Convert.ToString(Buttons.X),new Vector2(800,210),Color.White);
                                        }
                                     break;
                                     case 1:
                                     if(MySettings.usecustomkeyboardcontrols == true)
                                        {
                                            
                                            DrawText(font,System.Convert.ToString(MySettings.CustomFly),new Vector2(800,210),Color.White);
                                        }
                                            else{
                                           DrawText(font,System.Convert.ToString(Keys.LeftControl),new Vector2(800,210),Color.White);
                                        }
                                     
                                     break;
                                     }
                                    
                                     
                                     DrawText(font,"to compare",new Vector2(800,250),Color.White);
                                     
                             }
                         }

                         // Mode 0 draws the side panel over the map: a battles-left box with a
                         // reputation value, potions, gold and the location name. The numbers are
                         // right-aligned to x 1133.
                         if(mySys.modeint == 0)
                         {//BATTLES LEFT
                          DrawQuickStats();
                          DrawRectangle(885, 75,265,60,0);
                          DrawText(font, "Battles Left", new Vector2(897,80), Color.White);

                             DrawRectangle(885, 135,265,60,0);
                             DrawRectangle(885 , 285, 265, 60, 0);
                             
                             String amountText = System.Convert.ToString(myQuest.healthpotion);
                             Vector2 textSize = font.MeasureString(amountText);
                             int textWidth = (int)textSize.X;
                             DrawText(font,"Potions x ",new Vector2(897,290),Color.White);
                             DrawText(font,amountText,new Vector2(1133 - textWidth,290),Color.White);

                            DrawRectangle(885 , 375, 265, 60, 0);
                            DrawText(font,"Gold",new Vector2(977,380),Color.White);
                            DrawRectangle(885 , 435, 265, 60, 0);
                             amountText = System.Convert.ToString(myQuest.gold);
                             textSize = font.MeasureString(amountText);
                             textWidth = (int)textSize.X;
                             DrawText(font,amountText,new Vector2(1133 - textWidth,438),Color.White);

                             string locationText = LocationName();
                    
                    textSize = font.MeasureString(locationText);
                     textWidth = (int)textSize.X;
                    // The location box is centered on x 640 with 10 pixels of padding on each
                    // side: it starts at 630 minus half the text width and is the text width plus
                    // 20 wide.
                    DrawRectangle(630 - textWidth/2, 570, textWidth+20, 60, 0);
                    DrawText(font, locationText,new Vector2(640 - textWidth/2, 575), Color.White);

                              // A reputationdisplay of 999 means no reputation entry is chosen, so
                              // the box shows "None!", just as it does for a zero value.
                              if(mySys.reputationdisplay == 999)
                             {
                                    DrawText(font,"None!",new Vector2(975,138), Color.White);
                             }
                             else{
                                 if(myQuest.reputation[mySys.reputationdisplay] == 0)
                             {
                                    DrawText(font,"None!",new Vector2(975,138), Color.White);
                             }
else{
                                    DrawText(font,System.Convert.ToString(myQuest.reputation[mySys.reputationdisplay]),new Vector2(975,138), Color.White);
                             }


                             }
                         }
     // Again && binds first: modes 1 to 5, or 99. Near the top rows of map 48 these menus show the
     // ending art behind them and ask for song 6.
     if(mySys.modeint >= 1 && mySys.modeint <= 5 || mySys.modeint == 99)
                         {
                             if(myQuest.map == 48 && myQuest.cordinates[0] < 8)
                             {
                    mySys.newSong = 6;
                    
                    spriteBatch.Draw(SpIntroCut, new Rectangle(0, 0, 1280, 720), Color.Black);
              spriteBatch.Draw(SpEndingCut, new Vector2(0, 0), Color.White);
                             }
                         }
                         // A menu whose first choice is empty is treated as absent and is not
                         // drawn.
                         if(myMenu[mySys.currentmenu].choices[0] != "" )
                    {
                    DrawMenu();
                    }

                    // Modes 0 and 7 to 14 skip this shared text box. Of those, modes 12, 13 and 14
                    // draw it themselves after setting their own text.
                    if(mySys.modeint != 0 && mySys.modeint != 7 && mySys.modeint != 8 && mySys.modeint != 9 && mySys.modeint != 10 && mySys.modeint != 11 && mySys.modeint != 12 && mySys.modeint != 13 && mySys.modeint != 14)
                    {
                        LetsTalk();
                    }
                    // The status screen covers the modes from GC.statpage1 to GC.passivepage.
                    if(mySys.modeint >= (int)GC.statpage1 && mySys.modeint <= (int)GC.passivepage)
                    {
                        LetsStatus();
                    }
                    if(mySys.modeint == 12)
                    {
                        // The prompt is written into the text box and fitted again every frame
                        // before it is drawn.
                        myTextBox.Change("","Who would like to change their equipment?");
                        FitBoxReal();
                        LetsTalk();
                    }
                    if(mySys.modeint == 13)
                    { 
                        // Finds the character whose name matches menu 0's choice; the last match
                        // wins, and 49 is kept when nothing matches. In gamemode 5, character 1 is
                        // switched to slot 10.
                        int whichChar = 49;
                     for(int i = 0; i < 50; i++)
                     {
                     if(myChar[i].name == myMenu[0].myChoice)
                     {
                         whichChar = i;
                     }
                     }
                     if(whichChar == 1 & mySys.gamemode == 5)
                    {
                        whichChar = 10;
                    }

                     // menu 1 row 0 shows the weapon's description and row 1 the armor's; other
                     // rows add no description.
                     switch(myMenu[1].current)
                    {
                        case 0:
                            EquipmentDescriptions(2, myChar[whichChar].WeaponName);
                            break;
                        case 1:
                            EquipmentDescriptions(3, myChar[whichChar].ArmorName);
                            break;
                    }


                    FitBoxReal();
                        LetsTalk();
                    }
                    if(mySys.modeint == 18)
                    {


                        LetsTalk();
                    }
                    if(mySys.modeint == 17 || mySys.modeint == 19 || mySys.modeint == 20)
                    {
                        LetsTalk();
                    }
                    if(mySys.modeint == 14)
                    {
                        // Describes the item highlighted in menu 2, indexed by menu 2's current
                        // row plus the active menu's topChoice.
                        EquipmentDescriptions(0, myMenu[2].choices[myMenu[2].current + myMenu[mySys.currentmenu].topChoice]);
                        LetsTalk();
                    }
                    if(mySys.modeint == 21)
                    {
                        spriteBatch.Draw(SpButtonScreen, new Vector2(0,0), Color.White);
                    }
                    }
                     
                    break;
 }


                
                // Closing wipe into battle (effect 3) or back out of it (effect 6). The counter
                // grows by 10 per frame. Top and bottom black bars are counter pixels tall, and
                // the side bars are 1.8 times that wide. By count 360 the top and bottom bars
                // meet, so the wipe fills the screen after 36 frames.
                if(mySys.VisualEffect == 3 || mySys.VisualEffect == 6)
                {
                    if(mySys.VisualEffect == 3)
                    {
                        // The battle song is picked once per frame while entering: song 11 for
                        // battle numbers from 2002 up, otherwise song 0.
                        mySys.battlesong = 0;
                        if(mySys.battle >= 2002)
                        {
                            mySys.battlesong = 11;
                        }
                        mySys.newSong = mySys.battlesong;
                        
                    }
                    mySys.VisualEffectCount = mySys.VisualEffectCount + 10;
                    if(mySys.VisualEffectCount <= 360)
                    {
                    spriteBatch.Draw(SpTalk, new Rectangle(0,0,1280,mySys.VisualEffectCount), Color.Black);
                    spriteBatch.Draw(SpTalk, new Rectangle(0,720 - mySys.VisualEffectCount,1280,mySys.VisualEffectCount), Color.Black);
                    spriteBatch.Draw(SpTalk, new Rectangle(0,0,(int)(mySys.VisualEffectCount*1.8),720), Color.Black);
                    spriteBatch.Draw(SpTalk, new Rectangle(1280-((int)(mySys.VisualEffectCount*1.8)),0,(int)(mySys.VisualEffectCount*1.8),720), Color.Black);
                    }
                    else{
                        if(mySys.VisualEffect == 3)
                        {
                // When entering is done, the opening wipe (effect 4) takes over and
                // DetermineBattle sets up the fight. Battle mode starts at mode 0, round 0, so
                // battle drawing begins on the next frame.
                mySys.VisualEffect = 4;
                mySys.VisualEffectCount = 0;

                DetermineBattle();

                mySys.mode = "Battle";
                mySys.modeint = 0;
                mySys.round = 0;
                        }
                        if(mySys.VisualEffect == 6)
                        {
                                          // When leaving is done, the game returns to the map with
                                          // its song, and effect 7 opens the view. Some battle
                                          // numbers also set the story stage and reset particular
                                          // characters with Reset.
                                          mySys.mode = "Map";
                        DetermineSong();
                mySys.VisualEffect = 7;
                mySys.VisualEffectCount = 0;

                if(mySys.battle == 2001)
                {
                    myQuest.story = 1;
                    myLiving[4].Reset();
                }
                if(mySys.battle == 2002)
                {
                    myQuest.story = 2;
                    myLiving[5].Reset();
                }
                if(mySys.battle == 2004)
                {
                    myLiving[4].Reset();
                    
                }
                if(mySys.battle == 2006)
                {
                    myLiving[4].Reset();
                }
                if(mySys.battle == 2009)
                {
                    myQuest.story = 16;
                    myLiving[12].Reset();
                    myLiving[13].Reset();
                }
                if(mySys.battle == 2012)
                {
                    myLiving[4].Reset();
                }
                    }
                    }
                    
                }
                // Opening wipe: one black rectangle centered on the screen shrinks as the counter
                // grows. At count 180 it covers (324,180) with size 632x360. By 360 its height is
                // 0, so the scene shows fully after 36 frames.
                if(mySys.VisualEffect == 4 || mySys.VisualEffect == 7)
                {
                    mySys.VisualEffectCount = mySys.VisualEffectCount + 10;
                    if(mySys.VisualEffectCount <= 360)
                    {
                    spriteBatch.Draw(SpTalk, new Rectangle((int)(mySys.VisualEffectCount*1.8),mySys.VisualEffectCount,1280 - 2 * (int)(mySys.VisualEffectCount * 1.8),720 - 2*mySys.VisualEffectCount), Color.Black);
                    }
                    else{
                        if(mySys.VisualEffect == 7)
                        {
                            // After leaving certain battles, once the view is open, a dialogue
                            // opens and the story may be moved on. Battle 2012 also marks chest
                            // 45, which stops the map 51 arrival dialogue, and sets
                            // equipmentWep[4] to 1.
                            switch (mySys.battle)
                {
                    case 2002:
                     QuickDialogue(14);
                     break;
       
                    case 2003:
                        QuickDialogue(45);
                         myQuest.story = 6;
                    break;
                    case 2004:
                     QuickDialogue(267);
                     break;

                    case 2005:
                    QuickDialogue(80);
                     myQuest.story = 8;
                    break;
                    case 2006:
                     QuickDialogue(269);
                     break;

                    case 2007:
                    QuickDialogue(105);
                     myQuest.story = 9;
                    break;

                    case 2008:
                        myQuest.story = 12;
                        QuickDialogue(139);
                    break;

                    case 2009:
                      QuickDialogue(163);
                      break;

                      case 2010:
                          myQuest.story = 19;
                        QuickDialogue(176);
                      break;

                      case 2011:
                         myQuest.story = 20;
                      QuickDialogue(195);
                      break;
                       case 2012:
                          myQuest.chest[45] = true;
                                myQuest.equipmentWep[4] = 1;
                        QuickDialogue(265);
                        break;


                }

                        }
                // Both wipe states end here and give control back to the player.
                mySys.VisualEffect = 0;
                mySys.VisualEffectCount = 0;

                mySys.canMove = true;
                        
                    }
                    
                }

                // Ends the batch begun above; with immediate sorting every sprite has already been
                // sent to the device.
                spriteBatch.End();

                base.Draw(gameTime);
            }
        }
    }
}
