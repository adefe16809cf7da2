/*
 * Tests the IPv4 library without any form: SubnetFactory parsing and normalising network text,
 * Address reading and printing its text forms, and Subnet deriving its mask and size and stepping
 * through the subnets of a network.
 */
using System;
using IPv4;
using Xunit;

namespace IPv4SubnetCalculator.Tests {
    public class IPv4Tests {
        [Fact]
        public void SubnetFactoryParsesAndNormalisesAndRefusesBadPrefixes() {
            // Host bits are cleared, so .77 under /24 becomes .0; a missing slash, an empty
            // prefix, /7 and /33 are refused.
            Assert.Equal("192.168.1.0/24", SubnetFactory.Parse("192.168.1.77/24").ToString());
            Assert.Throws<SubnetFactory.SubnetException>(() => SubnetFactory.Parse("192.168.1.77"));
            Assert.Throws<SubnetFactory.SubnetException>(() => SubnetFactory.Parse("192.168.1.77/"));
            Assert.Throws<SubnetFactory.SubnetException>(() => SubnetFactory.Parse("192.168.1.77/7"));
            Assert.Throws<SubnetFactory.SubnetException>(() => SubnetFactory.Parse("192.168.1.77/33"));
        }

        [Fact]
        public void AddressParsesEachFormAndGivesEachForm() {
            // Decimal, hex and binary text parse to one address; 3232235786 equals 0xC0A8010A, and
            // hex output is lowercase.
            Assert.Equal("192.168.1.10", Address.Parse("3232235786").ToString());
            Assert.Equal("192.168.1.10", Address.Parse("C0A8010A").ToString());
            Assert.Equal("192.168.1.10", Address.Parse("11000000101010000000000100001010").ToString());
            Address address = Address.Parse("192.168.1.10");
            Assert.Equal("192.168.001.010", address.ToPaddedDqString);
            Assert.Equal("c0a8010a", address.ToHexString);
            Assert.Equal("11000000101010000000000100001010", address.ToBinaryString);
            Assert.Equal("3232235786", address.ToDecimalString);
            Assert.Throws<FormatException>(() => Address.Parse("10.1.2"));
            Assert.Throws<FormatException>(() => Address.Parse("host"));
        }

        [Fact]
        public void SubnetGivesMaskLengthAndWalksToTheEndOfItsNetwork() {
            Subnet subnet = SubnetFactory.Parse("10.0.0.0/26");
            Assert.Equal("255.255.255.192", subnet.Mask.ToString());
            Assert.Equal(64u, subnet.Length);
            Address address = Address.Parse("10.0.0.0");
            // Next moves the address in place by one /25 and returns 1 while it stays inside the
            // /24; a step past it returns 0 and leaves the address unchanged.
            Assert.Equal(1, Subnet.Next(address, 24, 25));
            Assert.Equal("10.0.0.128", address.ToString());
            Assert.Equal(0, Subnet.Next(address, 24, 25));
            Assert.Equal("10.0.0.128", address.ToString());
            Assert.Equal(0, Subnet.Next(address, 24, 24));
        }
    }
}
