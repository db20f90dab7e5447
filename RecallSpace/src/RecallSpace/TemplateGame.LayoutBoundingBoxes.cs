/*
 * Fills arrays held on SceneEnv with axis-aligned boxes that outline the corridor segments of
 * several game layouts, one array per layout variant. Each loader allocates a fresh LayoutPartInfo
 * array and stamps every slot's Index with its position. It then writes one BoundingBox per slot
 * from hard-coded min and max corners. Most segments sit on a 100-unit grid in the X/Z plane:
 * strips 20 units wide run along Z at X multiples of 100, or along X at Z multiples of 100, and
 * meet at those grid points. The variants differ in box height (flat at Y 0 or 20 tall) and, for
 * the Rev set, in width (2 units around each centre line). No loader reads another loader's array,
 * so they can be called in any order.
 */
using System;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Lights;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace RecallSpace
{
    public partial class TemplateGame
    #region -- mPLEX Game Template Code --
                            : Microsoft.Xna.Framework.Game
    #endregion -- End mPLEX Game Template Code --
    {

        

        /// <summary>
        /// Builds the 22-part flat set for layout 3. Every box has min and max Y both 0, so it has
        /// no height and, under the inclusive bounds tests of BoundingBox, only holds points lying
        /// exactly at Y 0.
        /// </summary>
        public void LoadLay3BoundingBoxes()
        {
            // The array length, the loop bound below and the highest index written further down
            // must agree. Adding a segment means raising all three, or the extra assignment throws
            // IndexOutOfRangeException. Each call replaces the array, so anything stored on the
            // previous elements is dropped.
            SceneEnv.lstLay3BBs = new LayoutPartInfo[22];
            for (int i = 0; i < 22; i++)
            {
                // Fields are set in place on the array slots without constructing each element,
                // which relies on LayoutPartInfo being a value type whose slots start as default
                // values. Index simply mirrors the slot number.
                SceneEnv.lstLay3BBs[i].Index = i;
            }

            // This is a vertical corridor along Z. X spans -10 to 10 (20 wide, centred on X 0),
            // and Z runs from 20 down to -110, ending in the grid row at Z -100, whose strips are
            // 20 deep (-110 to -90).
            SceneEnv.lstLay3BBs[0].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -110f), new Vector3(10, 0f, 20f));
            // This is a horizontal strip along X at Z -100. X from -90 to -10 is 80 long, so it
            // butts against box 0 at X -10 and box 2 at X -90 without overlapping either, while Z
            // -110 to -90 gives the same 20-unit width.
            SceneEnv.lstLay3BBs[1].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -110f), new Vector3(-10f, 0, -90f));
            // The next vertical leg sits at X -100 (-110 to -90) and spans Z -210 to -90. It
            // covers both corner squares, so it joins box 1 above and box 3 below.
            SceneEnv.lstLay3BBs[2].LOBBox = new BoundingBox(new Vector3(-110f, 0f, -210f), new Vector3(-90, 0, -90f));
            SceneEnv.lstLay3BBs[3].LOBBox = new BoundingBox(new Vector3(-190f, 0f, -210f), new Vector3(-110f, 0, -190f));
            SceneEnv.lstLay3BBs[4].LOBBox = new BoundingBox(new Vector3(-210f, 0f, -310f), new Vector3(-190, 0, -190f));
            SceneEnv.lstLay3BBs[5].LOBBox = new BoundingBox(new Vector3(-190f, 0f, -310f), new Vector3(-110f, 0, -290f));
            SceneEnv.lstLay3BBs[6].LOBBox = new BoundingBox(new Vector3(-110f, 0f, -490f), new Vector3(-90, 0, -290f));
            // A single strip crosses from X -90 to 90 along Z -400, linking the left leg (box 6)
            // to the right leg (box 8).
            SceneEnv.lstLay3BBs[7].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -410f), new Vector3(90, 0, -390f));
            SceneEnv.lstLay3BBs[8].LOBBox = new BoundingBox(new Vector3(90f, 0f, -510f), new Vector3(110, 0, -290f));
            SceneEnv.lstLay3BBs[9].LOBBox = new BoundingBox(new Vector3(110f, 0f, -410f), new Vector3(190, 0, -390f));
            SceneEnv.lstLay3BBs[10].LOBBox = new BoundingBox(new Vector3(190f, 0f, -510f), new Vector3(210, 0, -190f));
            SceneEnv.lstLay3BBs[11].LOBBox = new BoundingBox(new Vector3(110f, 0f, -510f), new Vector3(190, 0, -490f));
            SceneEnv.lstLay3BBs[12].LOBBox = new BoundingBox(new Vector3(10f, 0f, -510f), new Vector3(90, 0, -490f));
            SceneEnv.lstLay3BBs[13].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -585f), new Vector3(10, 0, -490));
            SceneEnv.lstLay3BBs[14].LOBBox = new BoundingBox(new Vector3(110f, 0f, -210f), new Vector3(190, 0, -190f));
            SceneEnv.lstLay3BBs[15].LOBBox = new BoundingBox(new Vector3(90f, 0f, -210f), new Vector3(110, 0, -90f));
            SceneEnv.lstLay3BBs[16].LOBBox = new BoundingBox(new Vector3(110f, 0f, -110f), new Vector3(190, 0, -90f));
            SceneEnv.lstLay3BBs[17].LOBBox = new BoundingBox(new Vector3(10f, 0f, -110f), new Vector3(90, 0, -90f));
            SceneEnv.lstLay3BBs[18].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -210f), new Vector3(-10, 0, -190f));
            SceneEnv.lstLay3BBs[19].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -310f), new Vector3(10, 0, -190f));
            SceneEnv.lstLay3BBs[20].LOBBox = new BoundingBox(new Vector3(10f, 0f, -310f), new Vector3(90, 0, -290f));
            SceneEnv.lstLay3BBs[21].LOBBox = new BoundingBox(new Vector3(10f, 0f, -310f), new Vector3(190, 0, -290f));
        }






        /// <summary>
        /// Builds the 18-part layout 1 set. Unlike the flat set above, each box runs from Y 0 to
        /// 20, so it has height and can contain points above the ground plane.
        /// </summary>
        public void LoadLay1BoundingBoxesNew()
        {
            SceneEnv.lstLay11BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                SceneEnv.lstLay11BBs[i].Index = i;
            }

            // The entry segment reaches past the origin to Z 87 and back to Z -410. It passes
            // through the grid rows at Z -100, -200, -300 and -400 as one box.
            SceneEnv.lstLay11BBs[0].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -410f), new Vector3(10, 20f, 87f));
            SceneEnv.lstLay11BBs[1].LOBBox = new BoundingBox(new Vector3(10f, 0f, -110f), new Vector3(90, 20, -90f));
            SceneEnv.lstLay11BBs[2].LOBBox = new BoundingBox(new Vector3(90f, 0f, -310f), new Vector3(110, 20, 10f));
            SceneEnv.lstLay11BBs[3].LOBBox = new BoundingBox(new Vector3(110f, 0f, -210f), new Vector3(290, 20, -190f));
            SceneEnv.lstLay11BBs[4].LOBBox = new BoundingBox(new Vector3(290f, 0f, -310f), new Vector3(310, 20, -190f));
            SceneEnv.lstLay11BBs[5].LOBBox = new BoundingBox(new Vector3(210f, 0f, -310f), new Vector3(290, 20, -290f));
            SceneEnv.lstLay11BBs[6].LOBBox = new BoundingBox(new Vector3(190f, 0f, -310f), new Vector3(210, 20, -210f));
            SceneEnv.lstLay11BBs[7].LOBBox = new BoundingBox(new Vector3(10f, 0f, -310f), new Vector3(90, 20, -290f));
            // X from -110 to 90 at Z -400 lets this strip span two grid columns. It overlaps the
            // left leg (box 10, X -110 to -90) and touches the right leg (box 9) at X 90.
            SceneEnv.lstLay11BBs[8].LOBBox = new BoundingBox(new Vector3(-110, 0f, -410f), new Vector3(90f, 20, -390f));
            SceneEnv.lstLay11BBs[9].LOBBox = new BoundingBox(new Vector3(90f, 0f, -600f), new Vector3(110, 20, -390f));
            SceneEnv.lstLay11BBs[10].LOBBox = new BoundingBox(new Vector3(-110, 0f, -510f), new Vector3(-90f, 20, -100f));
            SceneEnv.lstLay11BBs[11].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -510f), new Vector3(-10f, 20, -490f));
            SceneEnv.lstLay11BBs[12].LOBBox = new BoundingBox(new Vector3(-10, 0f, -610f), new Vector3(10f, 20, -490f));
            SceneEnv.lstLay11BBs[13].LOBBox = new BoundingBox(new Vector3(-100, 0f, -610f), new Vector3(-10f, 20, -590f));
            SceneEnv.lstLay11BBs[14].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -210f), new Vector3(-10f, 20, -190f));
            SceneEnv.lstLay11BBs[15].LOBBox = new BoundingBox(new Vector3(-280f, 0f, -310f), new Vector3(-110, 20, -290f));
            SceneEnv.lstLay11BBs[16].LOBBox = new BoundingBox(new Vector3(-210, 0f, -410f), new Vector3(-190f, 20, -310f));
            SceneEnv.lstLay11BBs[17].LOBBox = new BoundingBox(new Vector3(-280f, 0f, -410f), new Vector3(-210f, 20, -390f));

        }

        /// <summary>
        /// Builds the 18-part layout 2 set with the same 20-unit height and its own X/Z footprints,
        /// stored in an array separate from the other layouts.
        /// </summary>
        public void LoadLay2BoundingBoxesNew()
        {
            SceneEnv.lstLay22BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                SceneEnv.lstLay22BBs[i].Index = i;
            }

            // The entry corridor again runs along X 0, here from Z 85 down to -110. It meets the
            // strips that leave both sides at Z -100 (boxes 1 and 2).
            SceneEnv.lstLay22BBs[0].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -110f), new Vector3(10, 20f, 85f));
            SceneEnv.lstLay22BBs[1].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -110f), new Vector3(-10, 20, -90f));
            SceneEnv.lstLay22BBs[2].LOBBox = new BoundingBox(new Vector3(10f, 0f, -110f), new Vector3(190, 20, -90f));
            SceneEnv.lstLay22BBs[3].LOBBox = new BoundingBox(new Vector3(-110f, 0f, -210f), new Vector3(-90, 20, -90f));
            SceneEnv.lstLay22BBs[4].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -210f), new Vector3(-10, 20, -190f));
            SceneEnv.lstLay22BBs[5].LOBBox = new BoundingBox(new Vector3(-10, 0f, -410f), new Vector3(10f, 20, -190f));
            SceneEnv.lstLay22BBs[6].LOBBox = new BoundingBox(new Vector3(10f, 0f, -310f), new Vector3(190, 20, -290f));
            SceneEnv.lstLay22BBs[7].LOBBox = new BoundingBox(new Vector3(10f, 0f, -410f), new Vector3(90, 20, -390f));
            SceneEnv.lstLay22BBs[8].LOBBox = new BoundingBox(new Vector3(90f, 0f, -510f), new Vector3(110, 20, -390f));
            SceneEnv.lstLay22BBs[9].LOBBox = new BoundingBox(new Vector3(10f, 0f, -510f), new Vector3(90, 20, -490f));
            SceneEnv.lstLay22BBs[10].LOBBox = new BoundingBox(new Vector3(-10, 0f, -590f), new Vector3(10f, 20, -490f));
            SceneEnv.lstLay22BBs[11].LOBBox = new BoundingBox(new Vector3(110f, 0f, -510f), new Vector3(290, 20, -490f));
            SceneEnv.lstLay22BBs[12].LOBBox = new BoundingBox(new Vector3(290f, 0f, -510f), new Vector3(310, 20, -310f));
            SceneEnv.lstLay22BBs[13].LOBBox = new BoundingBox(new Vector3(310f, 0f, -410f), new Vector3(390, 20, -390f));
            SceneEnv.lstLay22BBs[14].LOBBox = new BoundingBox(new Vector3(210f, 0f, -410f), new Vector3(290, 20, -390f));
            SceneEnv.lstLay22BBs[15].LOBBox = new BoundingBox(new Vector3(190f, 0f, -410f), new Vector3(210, 20, -90f));
            // This strip branches off the leg at X 200 (box 15) toward positive X and stops at 285
            // rather than on a grid line.
            SceneEnv.lstLay22BBs[16].LOBBox = new BoundingBox(new Vector3(210, 0f, -210f), new Vector3(285f, 20, -190f));
            SceneEnv.lstLay22BBs[17].LOBBox = new BoundingBox(new Vector3(90, 0f, -185f), new Vector3(110f, 20, -110f));

        }

        /// <summary>
        /// Rebuilds the 22-part layout 3 set with height 20. Apart from box 0 ending at Z 85
        /// instead of 20, each X/Z footprint matches the flat set written by LoadLay3BoundingBoxes,
        /// so a change to one layout's shape has to be repeated in both methods to keep them
        /// aligned.
        /// </summary>
        public void LoadLay3BoundingBoxesNew()
        {
            SceneEnv.lstLay33BBs = new LayoutPartInfo[22];
            for (int i = 0; i < 22; i++)
            {
                SceneEnv.lstLay33BBs[i].Index = i;
            }

            SceneEnv.lstLay33BBs[0].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -110f), new Vector3(10, 20f, 85f));
            SceneEnv.lstLay33BBs[1].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -110f), new Vector3(-10f, 20, -90f));
            SceneEnv.lstLay33BBs[2].LOBBox = new BoundingBox(new Vector3(-110f, 0f, -210f), new Vector3(-90, 20, -90f));
            SceneEnv.lstLay33BBs[3].LOBBox = new BoundingBox(new Vector3(-190f, 0f, -210f), new Vector3(-110f, 20, -190f));
            SceneEnv.lstLay33BBs[4].LOBBox = new BoundingBox(new Vector3(-210f, 0f, -310f), new Vector3(-190, 20, -190f));
            SceneEnv.lstLay33BBs[5].LOBBox = new BoundingBox(new Vector3(-190f, 0f, -310f), new Vector3(-110f, 20, -290f));
            SceneEnv.lstLay33BBs[6].LOBBox = new BoundingBox(new Vector3(-110f, 0f, -490f), new Vector3(-90, 20, -290f));
            SceneEnv.lstLay33BBs[7].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -410f), new Vector3(90, 20, -390f));
            SceneEnv.lstLay33BBs[8].LOBBox = new BoundingBox(new Vector3(90f, 0f, -510f), new Vector3(110, 20, -290f));
            SceneEnv.lstLay33BBs[9].LOBBox = new BoundingBox(new Vector3(110f, 0f, -410f), new Vector3(190, 20, -390f));
            SceneEnv.lstLay33BBs[10].LOBBox = new BoundingBox(new Vector3(190f, 0f, -510f), new Vector3(210, 20, -190f));
            SceneEnv.lstLay33BBs[11].LOBBox = new BoundingBox(new Vector3(110f, 0f, -510f), new Vector3(190, 20, -490f));
            SceneEnv.lstLay33BBs[12].LOBBox = new BoundingBox(new Vector3(10f, 0f, -510f), new Vector3(90, 20, -490f));
            SceneEnv.lstLay33BBs[13].LOBBox = new BoundingBox(new Vector3(-10, 0f, -585f), new Vector3(10f, 20, -490f));
            SceneEnv.lstLay33BBs[14].LOBBox = new BoundingBox(new Vector3(110f, 0f, -210f), new Vector3(190, 20, -190f));
            SceneEnv.lstLay33BBs[15].LOBBox = new BoundingBox(new Vector3(90f, 0f, -210f), new Vector3(110, 20, -90f));
            SceneEnv.lstLay33BBs[16].LOBBox = new BoundingBox(new Vector3(110f, 0f, -110f), new Vector3(190, 20, -90f));
            SceneEnv.lstLay33BBs[17].LOBBox = new BoundingBox(new Vector3(10f, 0f, -110f), new Vector3(90, 20, -90f));
            SceneEnv.lstLay33BBs[18].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -210f), new Vector3(-10, 20, -190f));
            SceneEnv.lstLay33BBs[19].LOBBox = new BoundingBox(new Vector3(-10f, 0f, -310f), new Vector3(10, 20, -190f));
            SceneEnv.lstLay33BBs[20].LOBBox = new BoundingBox(new Vector3(10f, 0f, -310f), new Vector3(90, 20, -290f));
            SceneEnv.lstLay33BBs[21].LOBBox = new BoundingBox(new Vector3(10f, 0f, -310f), new Vector3(190, 20, -290f));

        }




        /// <summary>
        /// Builds the 18-part Rev set. Each entry follows the segment at the same index in
        /// LoadLay1BoundingBoxesNew but is squeezed to 2 units across the corridor's centre line,
        /// and every box is flat at Y 0.
        /// </summary>
        public void LoadLay1BoundingBoxesRev()
        {
            SceneEnv.lstLayRev1BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                SceneEnv.lstLayRev1BBs[i].Index = i;
            }

            // The layout 1 entry box spans X -10 to 10; here X is narrowed to -1 to 1 around the
            // centre X 0. Z runs from 15 to -410, a shorter reach at the near end than the 87 used
            // there.
            SceneEnv.lstLayRev1BBs[0].LOBBox = new BoundingBox(new Vector3(-1, 0, -410), new Vector3(1, 0f, 15));
            // For strips along X, the narrowing is on Z instead: -101 to -99 brackets the grid row
            // at Z -100, while X keeps the full 10 to 90 length.
            SceneEnv.lstLayRev1BBs[1].LOBBox = new BoundingBox(new Vector3(10, 0, -101), new Vector3(90, 0f, -99));
            SceneEnv.lstLayRev1BBs[2].LOBBox = new BoundingBox(new Vector3(99, 0, -310), new Vector3(101, 0f, 10));
            SceneEnv.lstLayRev1BBs[3].LOBBox = new BoundingBox(new Vector3(110f, 0f, -201), new Vector3(290, 0, -199f));
            SceneEnv.lstLayRev1BBs[4].LOBBox = new BoundingBox(new Vector3(299, 0, -310), new Vector3(301, 0f, -190));
            SceneEnv.lstLayRev1BBs[5].LOBBox = new BoundingBox(new Vector3(210f, 0f, -301), new Vector3(290, 0, -299f));
            SceneEnv.lstLayRev1BBs[6].LOBBox = new BoundingBox(new Vector3(199, 0, -310), new Vector3(201, 0f, -210));
            SceneEnv.lstLayRev1BBs[7].LOBBox = new BoundingBox(new Vector3(10f, 0f, -301), new Vector3(90, 0, -299f));
            SceneEnv.lstLayRev1BBs[8].LOBBox = new BoundingBox(new Vector3(-110, 0f, -401), new Vector3(90f, 0, -399));
            // Z reaches -580 here, against -600 in the layout 1 set, so the two arrays differ in
            // extent at this end.
            SceneEnv.lstLayRev1BBs[9].LOBBox = new BoundingBox(new Vector3(99, 0, -580), new Vector3(101, 0f, -390));
            SceneEnv.lstLayRev1BBs[10].LOBBox = new BoundingBox(new Vector3(-101, 0, -510), new Vector3(-99, 0f, -100));
            SceneEnv.lstLayRev1BBs[11].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -501), new Vector3(-10f, 0, -499));
            SceneEnv.lstLayRev1BBs[12].LOBBox = new BoundingBox(new Vector3(-1, 0, -610), new Vector3(1f, 0f, -490));
            SceneEnv.lstLayRev1BBs[13].LOBBox = new BoundingBox(new Vector3(-100, 0, -601), new Vector3(-10f, 0f, -599));
            SceneEnv.lstLayRev1BBs[14].LOBBox = new BoundingBox(new Vector3(-90f, 0f, -201), new Vector3(-10f, 0, -199));
            SceneEnv.lstLayRev1BBs[15].LOBBox = new BoundingBox(new Vector3(-280f, 0f, -301), new Vector3(-110, 0, -299));
            SceneEnv.lstLayRev1BBs[16].LOBBox = new BoundingBox(new Vector3(-201, 0, -410), new Vector3(-199f, 0f, -310));
            SceneEnv.lstLayRev1BBs[17].LOBBox = new BoundingBox(new Vector3(-280f, 0f, -401), new Vector3(-210f, 0, -399));

        }

    }

}
