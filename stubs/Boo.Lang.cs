// Stand-in for Boo.Lang, the UnityScript runtime, which no registry serves. The scripts import the
// namespace and use none of its members, so it declares the namespace and nothing else.
namespace Boo.Lang {
}
