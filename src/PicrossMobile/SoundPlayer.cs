/*
 * Plays one of three named wave files from a Sounds folder under Program.GetPath(), doing nothing
 * when GameSetting.SoundOn is false.
 */
using System.IO;
using PicrossMobile.PicrossGame;

namespace PicrossMobile
{
    /// <summary>
    /// Suoni del gioco, letti dalla cartella Sounds accanto all'eseguibile
    /// </summary>
    public static class SoundPlayer
    {
        public static void PlayError()
        {
            Play("Error.wav");
        }

        public static void PlayGameOver()
        {
            Play("GameOver.wav");
        }

        public static void PlayVictory()
        {
            Play("Victory.wav");
        }

        private static void Play(string name)
        {
            // The setting is checked before any path is built or file is touched.
            if (!GameSetting.SoundOn)
                return;

            string path = Path.Combine(Program.GetPath(), "Sounds", name);
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
            // A new player is created for each call, and Play returns without waiting for the
            // sound to end.
            player.Play();
        }
    }
}
