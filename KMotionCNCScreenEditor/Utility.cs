using System.IO;

namespace KMotionCNCScreenEditor
{
    public class Utility
    {
        /// <summary>Full path of the open screen script.</summary>
        public string ScreenFile;

        /// <summary>A bare file name gets the screen file's folder; a path with a folder is kept.</summary>
        public string AddPathIfUnspecified(string path, string screenFile)
        {
            if (Path.GetFileName(path) != path)
                return path;
            return Path.Combine(Path.GetDirectoryName(screenFile), path);
        }

        /// <summary>A path in the screen file's folder becomes its bare name; any other is kept.</summary>
        public string SimplifySubScriptPath(string path, string screenFile)
        {
            if (Path.GetDirectoryName(path) == Path.GetDirectoryName(screenFile))
                return Path.GetFileName(path);
            return path;
        }
    }
}
