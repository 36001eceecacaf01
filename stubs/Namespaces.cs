// Stand-in for two outside kits whose namespaces the game's files import without using a type of
// theirs (a waypoint kit, SWS, and an object pool, MarchingBytes): empty, so those using lines compile.
namespace SWS { }
namespace MarchingBytes { }
