using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Times the work of a model (a task: until it ends) and writes the time taken to the log.
    /// </summary>
    public class ModelLogStopwatch<T>
    {
        private readonly Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Starts timing value's work and returns value; the time is logged when a task ends, at once otherwise.
        /// </summary>
        public T Start(T value)
        {
            stopwatch.Start();
            Task task = value as Task;
            if (task == null)
                Log();
            else
                task.ContinueWith(t => Log());
            return value;
        }

        private void Log()
        {
            stopwatch.Stop();
            Utils.LogError(null, typeof(T).ToString() + ": " + stopwatch.ElapsedMilliseconds.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ms");
        }
    }
}
