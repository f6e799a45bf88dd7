// Stand-in for the host framework Braveren.AppFramework, the maker's own library that no registry
// serves. It holds only the members that ElromexTools and its example call; the registry of
// published interfaces keeps them in memory, by interface name, as the host would.
using System.Collections.Generic;

namespace Braveren.AppFramework
{
    /// <summary>
    /// Result of an extender's calls.
    /// </summary>
    public enum Error
    {
        OK
    }

    /// <summary>
    /// Marks an interface that an extender publishes to the host.
    /// </summary>
    public interface IPublicInterface
    {
    }

    /// <summary>
    /// An extender as the host sees it: asked for its dependencies, then Init, PostInit and ShutDown.
    /// </summary>
    public abstract class ExtenderRegistration
    {
        /// <summary>
        /// Names of the interfaces the extender needs and of those it publishes.
        /// </summary>
        public abstract Error GetDependencies(out string[] depending, out string[] publishing);

        /// <summary>
        /// Publishes the extender's interfaces.
        /// </summary>
        public abstract Error Init();

        /// <summary>
        /// Runs after every extender has run Init.
        /// </summary>
        public abstract Error PostInit();

        /// <summary>
        /// Runs when the host shuts down.
        /// </summary>
        public virtual Error ShutDown()
        {
            return Error.OK;
        }
    }

    /// <summary>
    /// The host's registry of published interfaces, keyed by the interface's name.
    /// </summary>
    public static class PublicInterface
    {
        static readonly Dictionary<string, object> _published = new Dictionary<string, object>();

        /// <summary>
        /// Keeps the instance under the name of T.
        /// </summary>
        public static void Publish<T>(T instance)
        {
            _published[typeof(T).Name] = instance;
        }

        /// <summary>
        /// Takes the instance out, when it is the one published under the name of T.
        /// </summary>
        public static void Revoke<T>(T instance)
        {
            object held;
            if (_published.TryGetValue(typeof(T).Name, out held) && ReferenceEquals(held, instance))
                _published.Remove(typeof(T).Name);
        }

        /// <summary>
        /// The instance published under the name of T, or null.
        /// </summary>
        public static T Get<T>() where T : class
        {
            object held;
            _published.TryGetValue(typeof(T).Name, out held);
            return held as T;
        }
    }
}
