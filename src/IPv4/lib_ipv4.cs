namespace IPv4 {
    using System;
    using System.Net;
	
	/// <summary>
	/// Entry point for building a Subnet from "address/prefix" text.
	/// </summary>
	public static class SubnetFactory {
		
		public class SubnetException : System.FormatException {
			public SubnetException(string msg) : base(msg) {}
		}
		
        /// <summary>
        /// Returns a Subnet from the specified string.  The string format for this method is ipv4/## (default) or any of
        /// the formats supported by the IPv4.Address object.  The netmask should be a number between 8 and 32.
        /// <seealso cref="IPv4.Address"/>
        /// </summary>
        /// <returns>IPv4 Subnet</returns>
		public static Subnet Parse(string str) {
			char[] delimit = new char[]{'/'};
			string[] parsed;
			short prefix;
			Address ip;
			
			parsed = str.Split(delimit);
			if( parsed.Length != 2 || parsed[1] == "" ) {
			    throw new SubnetException("Missing subnet prefix");
			}
			// A prefix that is not a number throws FormatException, and one beyond the range of
			// short throws OverflowException, before the 8..32 check runs.
			prefix = short.Parse(parsed[1]);
			if( prefix < 8 || prefix > 32 ){
		        throw new SubnetException("Invalid subnet prefix /"+parsed[1]);
			}
			// The prefix is checked before the address, so a bad prefix is reported even when the
			// address is also bad.
			ip = Address.Parse(parsed[0]);
			return new Subnet(ip, prefix);
		}
    }
	
    /// <summary>
    /// Provides IPv4 address manipulation and conversion utilities.
    /// </summary>
    public class Address {
        
        /// <summary>
        /// Four bytes, most significant octet first. Subnet.Normalise and Subnet.Next change these
        /// bytes in place.
        /// </summary>
        public byte[] Raw;
		
		/// <summary>
		/// Rests the address to a new value.
		/// </summary>
		/// <param name="bytes">New bytes for the address (must be 4 bytes long)
		/// </param>
		/// FormatException for invalid bytes
        private void _set(byte[] addr) {
            try {
                // IPAddress is built only to reject arrays it does not accept; the array itself is
                // kept without copying.
                new IPAddress(addr);
            } catch {
                throw new FormatException("Invalid IPv4 Address");
            }
            Raw = addr;
        }
		
        /// <summary>
        /// Creates a new IPv4 address from the passed in bytes.
        /// </summary>
        /// <param name="addr">Array of 4 bytes containing the new IP address</param>
        public Address(byte[] addr) {
            _set(addr);
        }
		
        /// <summary>
        /// Creates a new IPv4 address from the passed in unsigned integer.
        /// </summary>
        /// <param name="addr">Unsigned integer IP</param>
        public Address(uint addr) {
            byte[] newbytes = new byte[4];
            // Big-endian split: 0xC0A8010A gives 192, 168, 1, 10.
            newbytes[0] = (byte)(addr>>24);
            newbytes[1] = (byte)(addr>>16);
            newbytes[2] = (byte)(addr>>8);
            newbytes[3] = (byte)(addr);
            _set(newbytes);
        }
		
        /// <summary>
    	/// Returns the address as an unsigned integer representation.
        /// </summary>
        /// <returns>Unsigned Integer representation</returns>
        public uint ToUint {
			get{
				uint bytes = 0;
                System.Console.WriteLine(this.Raw[0]);
				bytes += ((uint)this.Raw[0])<<24;
				bytes += ((uint)this.Raw[1])<<16;
				bytes += ((uint)this.Raw[2])<<8;
				bytes += this.Raw[3];
				return bytes;
			}
        }
		
        /// <summary>
    	/// Returns the IP Address in Dotted Quad format.  (eg: 192.168.1.1)
        /// </summary>
        /// <returns>Dotted Quad string</returns>
        public string ToDottedQuadString {
			get{
				return this.Raw[0].ToString()+"."+this.Raw[1].ToString()+"."+this.Raw[2].ToString()+"."+this.Raw[3].ToString();
			}
        }
		
        /// <summary>
    	/// Returns the IP Address in Padded Dotted Quad format.  (eg: 192.168.001.001)
        /// </summary>
        /// <returns>Padded Dotted Quad string</returns>
        public string ToPaddedDqString {
			get{
				return this.Raw[0].ToString().PadLeft(3,'0')+"."+this.Raw[1].ToString().PadLeft(3,'0')+"."+this.Raw[2].ToString().PadLeft(3,'0')+"."+this.Raw[3].ToString().PadLeft(3,'0');
			}
        }
		
        /// <summary>
    	/// Returns the IP Address in Hexidecimal without .'s (eg: C0A8010A for 192.168.1.10).
        /// </summary>
        /// <returns>Hexidecimal string</returns>
        public string ToHexString {
			get{
				return (this.Raw[0]).ToString("x2") + (this.Raw[1]).ToString("x2") + (this.Raw[2]).ToString("x2") + (this.Raw[3]).ToString("x2");
			}
        }
		
        /// <summary>
    	/// Returns the IP Address as binary.
        /// </summary>
        /// <returns>Binary string</returns>
        /// <remarks>Does not include .'s between the octets</remarks>
        public string ToBinaryString {
			get{
				return Convert.ToString(Raw[0], 2).PadLeft(8,'0') + 
				       Convert.ToString(Raw[1], 2).PadLeft(8,'0') + 
				       Convert.ToString(Raw[2], 2).PadLeft(8,'0') + 
				       Convert.ToString(Raw[3], 2).PadLeft(8,'0');
			}
        }
		
        /// <summary>
    	/// Returns the IP Address as an unsigned integer string
        /// </summary>
        /// <returns>Unsigned Integer string</returns>
        public string ToDecimalString {
			get{
				return this.ToUint.ToString();
			}
        }
		
        /// <summary>
        /// Override the string cast to use the DottedQuadString method.
        /// </summary>
        /// <returns>Dotted quad string</returns>
		public override string ToString() {
			return this.ToDottedQuadString;
		}
		
		/// <summary>
		/// Returns an Address from the string provided. The string can be an IPv4 address (# . # . # . #) and
		/// will by parsed first, or it may be a number in string form, either in decimal, hexadecimal,
		/// or binary. <seealso cref="IPv4.Address" />
		/// </summary>
		/// <returns>IPv4.Address</returns>
		/// FormatException for invalid string
		public static Address Parse(string str) {
			char[] delimit = new char[]{'.'};
			string[] parsed;
			try {
				parsed = str.Split(delimit);
				// Requiring four dotted parts stops IPAddress.Parse from taking short forms such
				// as "10.1" as a full address.
				if( parsed.Length != 4 ) {
					throw new FormatException();
				}
				return new Address(IPAddress.Parse(str).GetAddressBytes());
			} catch {
				// Fallbacks run in the order decimal, hex, binary, so "101" is read as decimal 101
				// and never reaches the binary parse.
				try {
					return new Address(Convert.ToUInt32(str,10));
				} catch {
					try {
					    return new Address(Convert.ToUInt32(str,16));
				    } catch {
						try { 
						    return new Address(Convert.ToUInt32(str,2));
				        } catch {
				            throw new FormatException("Invalid IPv4 address: "+str);
				        }
				    }

				}
			}
		}
		
		/// <summary>
		/// Returns the index of the passed in bit within its byte, as a value between 0..7.
		/// </summary>
		/// <param name="Num">Bit number (1...32)</param>
		/// <returns>Bit index within the byte (0..7)</returns>
		public static int BitIndex(int Num) {
			// Bit numbers count from 1 at the most significant bit. Bit 26 gives index 1, and
			// ByteIndex(26) gives byte 3.
			return ((Num-1)%8);
		}
		
		
		/// <summary>
		/// Returns the supplied byte with the specified bit set (converts a 0 bit to 1)
		/// </summary>
		/// <param name="b">Byte value to be altered</param>
		/// <param name="bit">Bit within byte to alter</param>
		/// <returns>Byte with the specified bit set high (1)</returns>
		public static byte SetBit(byte b, int bit) {
			byte mask;
			if( bit > 7 ) {
				return 0;
			}
			// Index 0 is the most significant bit, so bit 1 gives the mask 0x40.
			mask = (byte)(1 << (7-bit));
			return (byte)(b | mask);
		}
		
		/// <summary>
		/// Returns the supplied byte with the specified bit unset (converts a 1 bit to 0)
		/// </summary>
		/// <param name="b">Byte value to be altered</param>
		/// <param name="bit">Bit within byte to alter</param>
		/// <returns>Byte with the specified bit set low (0)</returns>
		public static byte UnsetBit(byte b, int bit) {
			if( bit > 7 ){
				return 0;
			}
			return (byte)(b & ~(1 << (7-bit)));
		}
		
		/// <summary>
		/// Returns whether or not the specified bit is high or low, 0 is the most significant bit, 7 the last.
		/// </summary>
		/// <param name="b">Byte value to check</param>
		/// <param name="bit">bit position to check (0..7)</param>
		/// <returns>Returns 1 if bit is set high, 0 if it is low.</returns>
		public static int BitIsSet(byte b, int bit) {
			if( bit > 7 ) {
				return 0;
			}
			// The byte cast drops bits shifted above bit 7, so only the chosen bit is left after
			// the right shift. For b=0x40 and bit 1: 0x80 >> 7 = 1.
			return (byte)(b << bit) >> 7;
		}
		
		/// <summary>
		/// Returns the byte index containing the specified bit for IP addressing.
		/// </summary>
		/// <param name="Num">Bit (1 ... 32)</param>
		/// <returns>Byte (0...3)</returns>
		public static int ByteIndex(int Num) {
			return ((Num-1)/8);
		}
		
		/// <summary>
		/// Tests whether or not two bytes are equal
		/// </summary>
		/// <param name="a">First byte array</param>
		/// <param name="b">Second byte array</param>
		/// <returns>true or false</returns>
		public static bool byteEqual(byte[] a, byte[] b) {
			int i;
			if(a.Length != b.Length) {
				return false;
			}
			
			for(i = 0; i < a.Length; i++) {
				if(a[i] != b[i]) {
					return false;
				}
			}
			return true;
		}
    }
	
	/// <summary>
	/// Provides IPv4 Subnet Functions
	/// <seealso cref="IPv4.Address"/>
	/// </summary>
	public class Subnet {
		public Address Addr;
		public int Pref;
		
	    /// <summary>
        /// Creates an IPv4 Subnet from the given Address and Subnet prefix.
	    /// </summary>
	    /// <param name="Addr">IPv4 Address</param>
	    /// <param name="Pref">Subnet prefix (0...32)</param>
		public Subnet(Address Addr, int Pref) {
			// The Address is stored by reference, and Normalise clears host bits in that same
			// array, so the caller's Address is changed as well.
			this.Addr = Addr;
			this.Pref = Pref;
			Normalise();
		}
		
		
        /// <summary>
	    /// Normalises the Subnet bytes, clearing the host bits to the right of the prefix bits. For instance, a subnet 
        /// of 192.168.1.1/24 becomes 192.168.1.0/24. Called automatically on object instantiation.
        /// </summary>
		private void Normalise() {
			int i;
			int byteInd, bitInd;
			for( i = 32; i > Pref; i--) {
				byteInd = Address.ByteIndex(i);
				bitInd = Address.BitIndex(i);
				Addr.Raw[byteInd] = Address.UnsetBit(Addr.Raw[byteInd], bitInd);
			}
		}
		
		public Address Address {
			get{ 
				return Addr;
			}
		}
		
		public int Prefix {
			get{
				return Pref;
			}
		}
		
        /// <summary>
        /// Returns the subnet mask in an IPv4.Address object.
        /// </summary>
        /// <returns>The Subnet Mask of the Subnet as an IPv4.Address</returns>
		public Address Mask {
			get{
				uint mask = 0;
				int i;
				for(i = 0; i < Pref; i++) {
					// Sets the top Pref bits. Pref 26 gives 255.255.255.192.
					mask |= (uint)(1 << (31-i));
				}
				return new Address(mask);
			}
		}
		
        /// <summary>
        /// Returns the number of possible hosts in the Subnet.
        /// </summary>
        /// <returns>How many hosts exist in the Subnet</returns>
        public uint Length {
			get{					
				// 2^(32-Pref) addresses. Pref 24 gives 256.
				return (uint)Math.Pow(2, 32-Pref);
			}
        }
		
        /// <summary>
        /// Advances the address in place to the next subnet with the specified subnet prefix.
        /// </summary>
        /// <param name="Addr">Network Address</param>
        /// <param name="NetPrefix">Network Prefix</param>
        /// <param name="SubPrefix">Subnet Prefix</param>
        /// <returns>1 if the address was advanced, 0 if the end of the network was reached</returns>
        public static int Next (Address Addr, int NetPrefix, int SubPrefix)
        {
            // Works as a binary increment at bit SubPrefix, carrying toward bit NetPrefix+1. A
            // carry that would reach the network bits ends the walk.
            if (NetPrefix >= SubPrefix)
                return 0;

            int byteInd = Address.ByteIndex(SubPrefix);
			int bitInd = Address.BitIndex(SubPrefix);
            
            // If the bit is already set, the carry moves first to the next higher bit and this bit
            // is cleared afterwards. Example for /24 split into /26: .0 → .64 → .128 → .192, then
            // the carry reaches bit 24 and 0 is returned.
            if (Address.BitIsSet(Addr.Raw[byteInd], bitInd) != 0)
            {
                // On the return of 0, this level's bit stays set, so the address keeps its last
                // value.
                if (Next(Addr, NetPrefix, SubPrefix - 1) == 0)
                    return 0;
                Addr.Raw[byteInd] = Address.UnsetBit(Addr.Raw[byteInd], bitInd);
            }
            else
            {
                Addr.Raw[byteInd] = Address.SetBit(Addr.Raw[byteInd], bitInd);
            }
            return 1;
        }
		
        /// <summary>
        /// Returns the subnet in address/prefix form
        /// </summary>
        /// <returns>Address.ToDottedQuadString followed by the prefix</returns>
        public override string ToString() {
			return Addr.ToString()+"/"+Pref;
		}
    }
}
