/*
 * Plays a sound file in the background with NAudio, at most one start per five seconds across all
 * callers. A shared timestamp guarded by a lock enforces the interval, and playback failures are
 * only traced.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NAudio.Wave;

namespace ClientSocketGUI.Utils
{
    public static class SoundHelper
    {
        private static readonly object SoundLock = new object();
        private static DateTime _lastSoundPlayTime;

        public static void PlaySound(string soundPath)
        {
            lock (SoundLock)
            {
                // The interval is claimed before the path is checked, so a call with a missing
                // file still blocks other sounds for five seconds. The timestamp starts at
                // DateTime.MinValue, so the first call always passes.
                if (DateTime.UtcNow - _lastSoundPlayTime < TimeSpan.FromSeconds(5))
                    return;

                _lastSoundPlayTime = DateTime.UtcNow;
            }

            if (string.IsNullOrEmpty(soundPath) || !File.Exists(soundPath))
                return;

            // Playback runs on a pool thread, so the caller does not wait for the sound device.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                WaveOut waveOut = null;
                try
                {
                    waveOut = new WaveOut();
                    var mediaFoundationReader = new AudioFileReader(soundPath);
                    waveOut.Init(mediaFoundationReader);
                    waveOut.Play();
                }
                catch (Exception)
                {
                    // A player that failed to open holds no device. Its finalizer would call the
                    // sound driver, which is missing where no winmm exists (Mono), and end the program.
                    if (waveOut != null)
                    {
                        GC.SuppressFinalize(waveOut);
                    }

                    Trace.TraceError("Media error event occured. File path: {0}. {1}.",
                        soundPath, "Проверьте, поддерживается ли формат звукового файла и наличие звуковых устройств");
                }
            });
        }
    }
}
