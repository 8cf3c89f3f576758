// Stand-in for the Unity engine's UI namespace, which MenuScriptz names but does not use.
namespace UnityEngine.UI { }
