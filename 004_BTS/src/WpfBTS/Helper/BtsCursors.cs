/*
 * Provides four custom cursors for main and aux mapping, each in an allowed and a not-allowed
 * version, built from embedded battery icons. Each cursor is created on its first access and then
 * reused from a static field for the process lifetime.
 */
using System.Windows.Input;
using WpfCommon.Helpers;

namespace WpfBTS.Helper
{
    public static class BtsCursors
    {
        /// <summary>
        /// Null until the matching property is first read; each field is assigned at most once and
        /// then reused.
        /// </summary>
        static Cursor mapMainAllowCur;
        static Cursor mapMainNotAllowCur;
        static Cursor mapAuxAllowCur;
        static Cursor mapAuxNotAllowCur;

        public static Cursor MapMainAllowCur
        {
            get
            {
                if (mapMainAllowCur == null)
                {
                    // The hotspot is the icon's top-left corner at (0, 0). The other three cursors
                    // use the same hotspot.
                    mapMainAllowCur = CursorHelper.CreateCursor(Properties.Resources.icon_battery_M_S, 0, 0);
                }
                return mapMainAllowCur;
            }
        }

        public static Cursor MapMainNotAllowCur
        {
            get
            {
                if (mapMainNotAllowCur == null)
                {
                    mapMainNotAllowCur = CursorHelper.CreateCursor(Properties.Resources.icon_battery_M_F, 0, 0);
                }
                return mapMainNotAllowCur;
            }
        }

        public static Cursor MapAuxAllowCur
        {
            get
            {
                if (mapAuxAllowCur == null)
                {
                    mapAuxAllowCur = CursorHelper.CreateCursor(Properties.Resources.icon_battery_TU_S, 0, 0);
                }
                return mapAuxAllowCur;
            }
        }

        public static Cursor MapAuxNotAllowCur
        {
            get
            {
                if (mapAuxNotAllowCur == null)
                {
                    mapAuxNotAllowCur = CursorHelper.CreateCursor(Properties.Resources.icon_battery_TU_F, 0, 0);
                }
                return mapAuxNotAllowCur;
            }
        }
    }
}
