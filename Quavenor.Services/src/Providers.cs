/*
 * Provider selection enum; SQLite is its only member and, at zero, the default.
 */
namespace Quavenor.Services
{
    public enum Providers
    {
        SQLite = 0
    }
}
