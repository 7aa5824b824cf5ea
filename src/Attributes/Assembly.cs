using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[assembly: Guid("9dcbde5f-185d-4e59-aca1-53ecb3bc99a3")]
