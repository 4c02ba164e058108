using System.Windows.Forms;

namespace Zalnetra.Conversion
{
    abstract class EncoderFlow
    {
        /// <summary>
        /// Gets the executable filename, full path, necesarry to launch the next process to conver the selected file.
        /// </summary>
        /// <param name="state">the next process state</param>
        /// <returns>Filename or fullpath</returns>
        public abstract string getExecutable(int state);

        /// <summary>
        /// Gets the processes arguments(options) based on its sequence and state.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public abstract string getExecutableArguements(int state);

        /// <summary>
        /// Determines what/if the next process, what its state, is based on the sequeance.
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public abstract int ChangeState(int state);

        /// <summary>
        /// Performs additional function needed to read the process command line output or
        /// parse necesarry data so the a subsequent process can utilize the available information
        /// </summary>
        /// <param name="state">currently active process state</param>
        /// <param name="filename">currently active processes filename or mediafile (example: ffmpeg.exe)</param>
        /// <param name="line">current line from the active proposes command line output</param>
        public abstract void ParseConsoleLine(int state, string filename, string line);

        /// <summary>
        /// Performs additional functions if the conversion is canceled.
        /// </summary>
        public abstract void CanceledEncoding();
        /// <summary>
        /// Performs addtional functions if the conversion is completed.
        /// </summary>
        public abstract void FinishedEncoding();
    }
}
