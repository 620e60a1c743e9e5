// Placeholders, not the real libraries: the game's scripts only name these namespaces in a `using`,
// so each holds nothing but what lets that `using` compile.
namespace UnityEngine.Events { internal static class Placeholder { } }
namespace UnityEngine.SocialPlatforms.Impl { internal static class Placeholder { } }
namespace Facebook.Unity { internal static class Placeholder { } }
