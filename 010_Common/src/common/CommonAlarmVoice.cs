using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Common;

namespace common
{
    /// <summary>
    /// The client's alarm sound: the main window's channel scan asks for it (SetChlsAlarm), the
    /// sound settings play a file to try it (SetAlarm). One instance for the whole client.
    /// </summary>
    public class CommonAlarmVoice
    {
        /// <summary>
        /// A channel that raised a fire alarm code (250, 251, 136) in the last scan.
        /// </summary>
        public class AlarmChlInfo
        {
            public AlarmChlInfo(DevType.type devType, ushort devID, byte unitID, uint prtCode)
            {
                DevType = devType;
                DevID = devID;
                UnitID = unitID;
                PrtCode = prtCode;
            }

            public DevType.type DevType { get; private set; }

            public ushort DevID { get; private set; }

            public byte UnitID { get; private set; }

            public uint PrtCode { get; private set; }
        }

        /// <summary>
        /// The sound played when no level has a file of its own.
        /// </summary>
        public const string DefaultPath = "fangkongjingbao.wav";

        private static readonly CommonAlarmVoice _instance = new CommonAlarmVoice();

        private readonly object _lock = new object();

        private SoundPlayer _player;

        private string _playingPath;

        public static CommonAlarmVoice Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The settings that say whether and how an alarm sounds (IsBeep, AlarmType).
        /// </summary>
        public SysConfigParam SysConfig { get; set; }

        /// <summary>
        /// Set while a channel scan runs.
        /// </summary>
        public bool bRunning;

        /// <summary>
        /// Set by a scan that found a protection code that asks for the plain beep.
        /// </summary>
        public bool bBeep;

        /// <summary>
        /// The fire alarm channels the scan found; SetChlsAlarm takes them.
        /// </summary>
        public List<AlarmChlInfo> lstAlarmInfo = new List<AlarmChlInfo>();

        /// <summary>
        /// The file playing now (null: silent).
        /// </summary>
        public string PlayingPath
        {
            get { return _playingPath; }
        }

        /// <summary>
        /// Makes the sound output ready and silent.
        /// </summary>
        public void InitVoice()
        {
            lock (_lock)
            {
                Stop();
                _player = new SoundPlayer();
            }
        }

        /// <summary>
        /// Starts (bOn) the file path in a loop, a relative path taken from the program's folder;
        /// or stops the sound.
        /// </summary>
        public void SetAlarm(bool bOn, string path)
        {
            lock (_lock)
            {
                if (!bOn)
                {
                    Stop();
                    return;
                }
                string fullPath = Path.IsPathRooted(path) ? path : Path.Combine(Application.StartupPath, path);
                if (fullPath == _playingPath)
                {
                    return;
                }
                Stop();
                if (null == _player)
                {
                    _player = new SoundPlayer();
                }
                _playingPath = fullPath;
                _player.SoundLocation = fullPath;
                _player.PlayLooping();
            }
        }

        /// <summary>
        /// The outcome of a channel scan: a fire alarm always sounds the default file; any other
        /// alarm (bLight) sounds path when the settings ask for sound (IsBeep, AlarmType 1 light and
        /// sound or 3 sound only); with no alarm the sound stops.
        /// </summary>
        public void SetChlsAlarm(bool bLight, string path)
        {
            int fireAlarms;
            lock (_lock)
            {
                fireAlarms = lstAlarmInfo.Count;
                lstAlarmInfo.Clear();
            }
            if (fireAlarms > 0)
            {
                SetAlarm(true, DefaultPath);
                return;
            }
            bool sound = bLight && SysConfig != null && SysConfig.IsBeep && (SysConfig.AlarmType == 1 || SysConfig.AlarmType == 3);
            SetAlarm(sound, path);
        }

        /// <summary>
        /// Stops the alarm output when the client closes.
        /// </summary>
        public void CloseCom()
        {
            lock (_lock)
            {
                Stop();
            }
        }

        private void Stop()
        {
            if (_player != null && _playingPath != null)
            {
                _player.Stop();
            }
            _playingPath = null;
        }
    }
}
