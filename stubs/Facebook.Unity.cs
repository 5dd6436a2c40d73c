// Stand-in for the Facebook SDK: AIController names the namespace and calls nothing in it.
namespace Facebook.Unity
{
}
