/*
 * Declares the callback signature taking an action name and its content.
 */
namespace PCMPluginLibrary
{
    public delegate void PluginCallbackType(string action, string content);
}
