/*
 * Defines a platform bridge: subclasses implement the *_Call methods, and the public wrappers add
 * an initialization flag guarded by a mutex. InitGame sets the flag and Shutdown clears it. Key
 * events and QuitApp reach the platform only while the flag is set, so they are dropped before
 * InitGame and after Shutdown. InitLibrary, FirstRun and the two callback setters pass straight
 * through without taking the mutex.
 */
using System.Threading;
using System.Windows.Forms;

namespace MelsaTec
{
    public abstract class GameInterop
    {
        public delegate int DisplayAlertCallback(string title, string message, string firstButton, string secondButton, string style);
        public delegate void VoidCallback();

        /// <summary>
        /// Every read and write of isInitialized in this class happens while this mutex is held. A
        /// Mutex must be released by the same thread that acquired it.
        /// </summary>
        public Mutex initializedMutex = new Mutex();
        public bool isInitialized = false;

        // These methods will need to be implemented separately by each platform
        public abstract void InitLibrary_Call();
        public abstract int FirstRun_Call();
        public abstract void InitGame_Call();
        public abstract void SendKeyDown_Call(int velteviaKeyCode);
        public abstract void SendKeyUp_Call(int velteviaKeyCode);
        public abstract void SetDisplayAlertCallback_Call(DisplayAlertCallback callback);
        public abstract void SetQuitAppCallback_Call(VoidCallback callback);
        public abstract void Shutdown_Call();
        public abstract void QuitApp_Call();

        // These methods are the glue that holds things together.
        public void InitLibrary()
        {
            InitLibrary_Call();
        }

        /// <summary>
        /// Only a platform return of exactly 1 counts as a first run; 0, 2 or -1 all give false.
        /// </summary>
        public bool FirstRun()
        {
            return FirstRun_Call() == 1;
        }

        public void InitGame()
        {
            // The flag is set only after InitGame_Call returns. Key events from other threads wait
            // on the mutex rather than reaching a half-initialized game.
            initializedMutex.WaitOne();

            InitGame_Call();

            isInitialized = true;

            initializedMutex.ReleaseMutex();
        }

        /// <summary>
        /// ArgsAddress.Parse turns the WinForms key and modifier flags into the int code the
        /// platform takes, with true marking a press. SendKeyUp passes false.
        /// </summary>
        public void SendKeyDown(Keys keyCode, Keys modifiers)
        {
            initializedMutex.WaitOne();

            if (isInitialized)
                SendKeyDown_Call(ArgsAddress.Parse(keyCode, modifiers, true));

            initializedMutex.ReleaseMutex();
        }

        public void SendKeyUp(Keys keyCode, Keys modifiers)
        {
            initializedMutex.WaitOne();

            if (isInitialized)
                SendKeyUp_Call(ArgsAddress.Parse(keyCode, modifiers, false));

            initializedMutex.ReleaseMutex();
        }

        public void SetDisplayAlertCallback(DisplayAlertCallback callback)
        {
            SetDisplayAlertCallback_Call(callback);
        }

        public void SetQuitAppCallback(VoidCallback callback)
        {
            SetQuitAppCallback_Call(callback);
        }

        public void Shutdown()
        {
            initializedMutex.WaitOne();

            if (isInitialized)
            {
                Shutdown_Call();
                // Clearing the flag makes later key events and QuitApp do nothing until InitGame
                // runs again.
                isInitialized = false;
            }

            initializedMutex.ReleaseMutex();
        }

        public void QuitApp()
        {
            initializedMutex.WaitOne();

            // Unlike Shutdown, QuitApp leaves isInitialized set.
            if (isInitialized)
                QuitApp_Call();

            initializedMutex.ReleaseMutex();
        }
    }
}
