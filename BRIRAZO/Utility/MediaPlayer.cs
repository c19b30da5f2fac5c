/*
 * Thin P/Invoke wrapper over libvlc that lets forms create an engine instance and a player bound
 * to a native window, play a media location, and query or control playback. Callers keep the
 * returned handles and pass them back to each method: Create_Media_Instance first, then
 * Create_MediaPlayer, then NetWork_Media_Play, and MediaPlayer_Release last. The class itself
 * holds only a list of live players and one shared volume, so setting Volume changes every
 * registered player at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 视频播放（libvlc 3）。Mono 下 FENVELOR.exe.config 的 dllmap 把 libvlc 指向 Debian libvlc5 的 libvlc.so.5，
    /// 插件来自 vlc-plugin-base。时间以毫秒计。
    /// </summary>
    public class MediaPlayer
    {
        private const string LibVlc = "libvlc";

        [DllImport(LibVlc)]
        private static extern IntPtr libvlc_new(int argc, string[] argv);

        [DllImport(LibVlc)]
        private static extern void libvlc_release(IntPtr instance);

        [DllImport(LibVlc)]
        private static extern IntPtr libvlc_media_player_new(IntPtr instance);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_player_release(IntPtr player);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_player_set_xwindow(IntPtr player, uint drawable);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_player_set_hwnd(IntPtr player, IntPtr drawable);

        [DllImport(LibVlc)]
        private static extern IntPtr libvlc_media_new_location(IntPtr instance, string mrl);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_player_set_media(IntPtr player, IntPtr media);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_release(IntPtr media);

        [DllImport(LibVlc)]
        private static extern int libvlc_media_player_play(IntPtr player);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_player_pause(IntPtr player);

        [DllImport(LibVlc)]
        private static extern void libvlc_media_player_stop(IntPtr player);

        [DllImport(LibVlc)]
        private static extern int libvlc_media_player_is_playing(IntPtr player);

        /// <summary>
        /// libvlc_time_t is a 64-bit integer, which matches the long return type.
        /// </summary>
        [DllImport(LibVlc)]
        private static extern long libvlc_media_player_get_length(IntPtr player);

        [DllImport(LibVlc)]
        private static extern long libvlc_media_player_get_time(IntPtr player);

        [DllImport(LibVlc)]
        private static extern int libvlc_media_player_get_state(IntPtr player);

        [DllImport(LibVlc)]
        private static extern int libvlc_audio_set_volume(IntPtr player, int volume);

        /// <summary>
        /// 创建的播放器，音量对它们都生效
        /// </summary>
        private static readonly List<IntPtr> players = new List<IntPtr>();

        /// <summary>
        /// Starts at full level on both channels and is kept so players created later get the same
        /// volume.
        /// </summary>
        private static uint volume = 0xFFFFFFFF;

        /// <summary>
        /// 本程序的输出音量，按 waveOut 的格式：低 16 位左声道，高 16 位右声道，0xFFFF 为最大
        /// </summary>
        public static uint Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                // The list is locked because players may be added or removed on another thread
                // while this loop runs.
                lock (players)
                {
                    foreach (IntPtr player in players)
                    {
                        // Only the low 16 bits (left channel) are used, scaled to libvlc's 0–100:
                        // 0xFFFF gives 100, 0x8000 gives 50, 0 gives 0. The right-channel half is
                        // ignored.
                        libvlc_audio_set_volume(player, (int)((value & 0xFFFF) * 100 / 0xFFFF));
                    }
                }
            }
        }

        public static IntPtr Create_Media_Instance()
        {
            // Zero arguments start libvlc with its default options; the handle is IntPtr.Zero if
            // initialization fails.
            return libvlc_new(0, null);
        }

        /// <summary>
        /// 创建播放器，画面画在 hwnd 的窗口里（X11 下是该控件的 X 窗口）
        /// </summary>
        public static IntPtr Create_MediaPlayer(IntPtr instance, IntPtr hwnd)
        {
            IntPtr player = libvlc_media_player_new(instance);
            // Win32NT covers desktop Windows; any other platform is treated as X11.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                libvlc_media_player_set_hwnd(player, hwnd);
            }
            else
            {
                // libvlc takes an X window id as a 32-bit value, so the handle is narrowed to
                // uint.
                libvlc_media_player_set_xwindow(player, (uint)hwnd.ToInt64());
            }
            lock (players)
            {
                players.Add(player);
            }
            // Reassigning the current value pushes the shared volume to every registered player,
            // including the new one.
            Volume = volume;
            return player;
        }

        /// <summary>
        /// 释放播放器和它的实例（窗体关闭时），此后两者都不能再用；IntPtr.Zero 的跳过
        /// </summary>
        public static void MediaPlayer_Release(IntPtr instance, IntPtr player)
        {
            if (player != IntPtr.Zero)
            {
                lock (players)
                {
                    // Removed from the list before it is freed so a later Volume change never
                    // touches a released player.
                    players.Remove(player);
                }
                libvlc_media_player_release(player);
            }
            if (instance != IntPtr.Zero)
            {
                // The instance is released after the player, which was created from it.
                libvlc_release(instance);
            }
        }

        /// <summary>
        /// 播放地址（http://…、file:///…）的媒体。libvlc 异步打开媒体，这里等到打开完（最多 5 秒），
        /// 之后时长可读、暂停有效；在播放时为 true
        /// </summary>
        public static bool NetWork_Media_Play(IntPtr instance, IntPtr player, string url)
        {
            IntPtr media = libvlc_media_new_location(instance, url);
            libvlc_media_player_set_media(player, media);
            // The player keeps its own reference to the media, so this reference can be released
            // right away.
            libvlc_media_release(media);
            // libvlc returns 0 when playback starts and -1 on error.
            if (libvlc_media_player_play(player) != 0)
            {
                return false;
            }
            DateTime end = DateTime.Now.AddSeconds(5);
            // Polls every 10 ms while the state is below 3 (idle, opening, buffering). Any state
            // from 3 up ends the wait early. Example: an error after 200 ms sets state 7, the loop
            // exits and the method returns false.
            while (GetPlayerStats(player) < 3 && DateTime.Now < end)
            {
                System.Threading.Thread.Sleep(10);
            }
            // False on timeout or any state other than playing. The calling thread is blocked for
            // up to 5 seconds.
            return GetPlayerStats(player) == 3;
        }

        /// <summary>
        /// 暂停或继续
        /// </summary>
        public static void MediaPlayer_Pause(IntPtr player)
        {
            // libvlc's pause toggles: it pauses a playing player and resumes a paused one.
            libvlc_media_player_pause(player);
        }

        /// <summary>
        /// 停止，还没有播放器（IntPtr.Zero）时什么也不做
        /// </summary>
        public static void MediaPlayer_Stop(IntPtr player)
        {
            if (player != IntPtr.Zero)
            {
                libvlc_media_player_stop(player);
            }
        }

        public static bool MediaPlayer_IsPlaying(IntPtr player)
        {
            // libvlc reports 1 while playing and 0 otherwise.
            return libvlc_media_player_is_playing(player) == 1;
        }

        /// <summary>
        /// 时长（毫秒），媒体还没解析出来时为 0
        /// </summary>
        public static long GetMediaDuration(IntPtr player)
        {
            return libvlc_media_player_get_length(player);
        }

        /// <summary>
        /// 当前位置（毫秒）
        /// </summary>
        public static long GetMediaCurrentTime(IntPtr player)
        {
            return libvlc_media_player_get_time(player);
        }

        /// <summary>
        /// libvlc_state_t：0 空闲，1 打开，2 缓冲，3 播放，4 暂停，5 停止，6 播放结束，7 出错
        /// </summary>
        public static int GetPlayerStats(IntPtr player)
        {
            return libvlc_media_player_get_state(player);
        }
    }
}
