// Stand-in for what Xamarin.Essentials does on a device.
namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static Dictionary<string, object> values = [];
        public static T Get<T>(string key, T defaultValue) => (T)values.GetValueOrDefault(key, defaultValue);
        public static void Set(string key, object value) => values[key] = value;
    }
    public static class FilePicker
    {
        /// <summary>
        /// Reads the path from the console instead of showing the system file picker.
        /// </summary>
        public static Task<FileResult> PickAsync(PickOptions options)
        {
            Console.WriteLine(options.PickerTitle);
            string path = Console.ReadLine();
            return Task.FromResult(path == "" ? null : new FileResult(path));
        }
    }
    public class FileResult(string path)
    {
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(path));
    }
}
