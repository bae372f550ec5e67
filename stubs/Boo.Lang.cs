// Stands in for Boo's runtime, which the converted scripts name in a using and never call.
namespace Boo.Lang
{
}
