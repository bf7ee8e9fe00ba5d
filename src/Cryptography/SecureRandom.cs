using System;
using System.Security.Cryptography;

namespace Lanvitec.Core.Cryptography
{
    /// <summary>
    /// A <see cref="Random"/> whose numbers come from the cryptographic random number generator.
    /// </summary>
    public class SecureRandom : Random
    {
        private readonly RandomNumberGenerator _generator = RandomNumberGenerator.Create();

        /// <summary>
        /// Returns a random number from 0.0 up to, but not including, 1.0.
        /// </summary>
        protected override double Sample()
        {
            var bytes = new byte[8];
            _generator.GetBytes(bytes);
            // The top 53 bits fill a double's mantissa exactly.
            return (BitConverter.ToUInt64(bytes, 0) >> 11) * (1.0 / (1UL << 53));
        }
    }
}
