// Stand-in: XNA 4.0's GamerServices, Net and Avatar namespaces, which MonoGame lacks, and the
// Osyris and MatrixDecompositions libraries. The game only names them in using lines and calls
// nothing from them, so empty declarations are all that is needed.
namespace Microsoft.Xna.Framework.GamerServices { }
namespace Microsoft.Xna.Framework.Net { }
namespace Microsoft.Xna.Framework.Avatar { }
namespace Osyris { }
namespace MatrixDecompositions { }
