/*
 * Decompresses an LZMA stream, and also offers an assembly-resolve handler. SetDecoderProperties
 * reads a five-byte properties block and must run before Code, because it allocates the OutWindow
 * buffer, the literal coders and the length trees that Init then resets. Code pulls bits from the
 * input through RangeDecoder and writes decoded bytes to the output through OutWindow. Each
 * decision is one adaptive BitModel bit, and these bits are grouped into BitTree, LenDecoder and
 * LiteralDecoderSet. CoderState records what kind of packet came last, which selects the
 * probability set used for the next one.
 */
using System;
using System.IO;
using System.Reflection;

internal partial class Module
{
    /// <summary>
    /// AssemblyResolve-style handler. It answers only a request whose full name equals
    /// ExpectedAssembly's full name, and returns null for any other name, which tells the runtime
    /// this handler could not resolve it.
    /// </summary>
    internal static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
    {
        if (ExpectedAssembly.FullName == args.Name)
        {
            return ExpectedAssembly;
        }
        return null;
    }
    /// <summary>
    /// Adaptive probability that the next bit is 0, in 11-bit fixed point. 2048 would mean
    /// certainty, so the 1024 set by Reset means even odds.
    /// </summary>
    internal struct BitModel
    {
        internal uint Probability;
        internal void Reset()
        {
            this.Probability = 1024u;
        }
        internal uint DecodeBit(Module.RangeDecoder decoder)
        {
            // Splits the current range in proportion to the probability, and a code below the
            // split decodes as 0. With Range 2^32-1 and Probability 1024, the split falls at about
            // half the range.
            uint bound = (decoder.Range >> 11) * this.Probability;
            if (decoder.Code < bound)
            {
                decoder.Range = bound;
                // Subtraction binds before the shift, so the probability moves 1/32 of the way
                // toward 2048 after a 0: from 1024 it becomes 1024 + 32 = 1056. After a 1, the
                // line further down takes it to 1024 - 32 = 992 instead.
                this.Probability += 2048u - this.Probability >> 5;
                // Keeps Range at or above 2^24, the same rule as RangeDecoder.Normalize, by
                // shifting in one more input byte.
                if (decoder.Range < 16777216u)
                {
                    // The byte cast turns ReadByte's -1 at the end of the stream into 0xFF, so
                    // reading past the end goes on instead of failing.
                    decoder.Code = (decoder.Code << 8 | (byte) decoder.Stream.ReadByte());
                    decoder.Range = (decoder.Range << 8);
                }
                return 0u;
            }
            decoder.Range -= bound;
            decoder.Code -= bound;
            this.Probability -= this.Probability >> 5;
            if (decoder.Range < 16777216u)
            {
                decoder.Code = (decoder.Code << 8 | (byte) decoder.Stream.ReadByte());
                decoder.Range = (decoder.Range << 8);
            }
            return 1u;
        }
    }
    /// <summary>
    /// Binary tree of NumBits-bit symbols. Node 1 is the root and node i has children 2i and 2i+1,
    /// so slots 1 to 2^NumBits-1 are used and slot 0 is never touched.
    /// </summary>
    internal struct BitTree
    {
        internal readonly Module.BitModel[] Models;
        internal readonly int NumBits;
        internal BitTree(int numBits)
        {
            this.NumBits = numBits;
            this.Models = new Module.BitModel[1 << numBits];
        }
        internal void Init()
        {
            for (uint index = 1u; (long) index < 1 << this.NumBits; index += 1u)
            {
                this.Models[(int) index].Reset();
            }
        }
        internal uint Decode(Module.RangeDecoder decoder)
        {
            uint index = 1u;
            for (int bitIndex = this.NumBits; bitIndex > 0; bitIndex--)
            {
                // Walks down the tree most significant bit first. For NumBits 3 and bits 1, 0, 1
                // the index goes 1, 3, 6, 13, and subtracting 8 returns 5.
                index = (index << 1) + this.Models[(int) index].DecodeBit(decoder);
            }
            return index - (1u << this.NumBits);
        }
        /// <summary>
        /// Same tree walk, but the first decoded bit becomes the lowest bit of the result: bits 1,
        /// 1, 0 follow nodes 1, 3, 7, 14 and give symbol 3.
        /// </summary>
        internal uint DecodeReverse(Module.RangeDecoder decoder)
        {
            uint index = 1u;
            uint symbol = 0u;
            for (int bitIndex = 0; bitIndex < this.NumBits; bitIndex++)
            {
                uint bit = this.Models[(int) index].DecodeBit(decoder);
                index <<= 1;
                index += bit;
                symbol |= bit << bitIndex;
            }
            return symbol;
        }
        /// <summary>
        /// Reverse decoding over a shared array, where the tree's node i lives at models[startIndex
        /// + i]. LzmaDecoder uses it to keep the small distance trees of several position slots in
        /// the one PosDecoders array.
        /// </summary>
        internal static uint DecodeReverseArray(Module.BitModel[] models, uint startIndex, Module.RangeDecoder decoder, int numBits)
        {
            uint index = 1u;
            uint symbol = 0u;
            for (int bitIndex = 0; bitIndex < numBits; bitIndex++)
            {
                uint bit = models[(int) (startIndex + index)].DecodeBit(decoder);
                index <<= 1;
                index += bit;
                symbol |= bit << bitIndex;
            }
            return symbol;
        }
    }
    /// <summary>
    /// Code is the input value read so far and Range is the width of the interval it must lie in.
    /// BitModel.DecodeBit and DecodeDirectBits both narrow Range and move Code along with it.
    /// </summary>
    internal class RangeDecoder
    {
        internal uint Code;
        internal uint Range;
        internal Stream Stream;
        internal void Init(Stream stream)
        {
            this.Stream = stream;
            this.Code = 0u;
            // Starts with the full 32-bit interval and reads five bytes. The first of them is
            // shifted out of the 32-bit Code entirely, so only the last four remain.
            this.Range = 4294967295u;
            for (int i = 0; i < 5; i++)
            {
                this.Code = (this.Code << 8 | (byte) this.Stream.ReadByte());
            }
        }
        internal void Release()
        {
            this.Stream = null;
        }
        internal void Normalize()
        {
            while (this.Range < 16777216u)
            {
                this.Code = (this.Code << 8 | (byte) this.Stream.ReadByte());
                this.Range = (this.Range << 8);
            }
        }
        /// <summary>
        /// Decodes bits at fixed even odds, most significant first, without any BitModel.
        /// </summary>
        internal uint DecodeDirectBits(int numTotalBits)
        {
            uint range = this.Range;
            uint code = this.Code;
            uint result = 0u;
            for (int i = numTotalBits; i > 0; i--)
            {
                range >>= 1;
                // t is 1 when code is below the halved range, because the unsigned subtraction
                // wraps and sets the top bit; that means the bit is 0. The next line subtracts
                // range only when t is 0, since t - 1 is then all ones.
                uint t = code - range >> 31;
                code -= (range & t - 1u);
                result = result << 1 | 1u - t;
                if (range < 16777216u)
                {
                    code = (code << 8 | (byte) this.Stream.ReadByte());
                    range = (range << 8);
                }
            }
            this.Range = range;
            this.Code = code;
            return result;
        }
    }
    /// <summary>
    /// Probability arrays indexed by state alone have 12 entries. Those indexed by state and
    /// position state have 192 = 12 × 16 entries, addressed as (state &lt;&lt; 4) + posState.
    /// </summary>
    internal class LzmaDecoder
    {
        internal bool KeepWindow;
        internal uint DictionarySize;
        internal uint WindowSize;
        internal uint PosMask;
        internal readonly Module.BitModel[] IsMatch = new Module.BitModel[192];
        internal readonly Module.BitModel[] IsRep0Long = new Module.BitModel[192];
        internal readonly Module.BitModel[] IsRep = new Module.BitModel[12];
        internal readonly Module.BitModel[] IsRepG0 = new Module.BitModel[12];
        internal readonly Module.BitModel[] IsRepG1 = new Module.BitModel[12];
        internal readonly Module.BitModel[] IsRepG2 = new Module.BitModel[12];
        internal readonly Module.LzmaDecoder.LenDecoder MatchLenDecoder = new Module.LzmaDecoder.LenDecoder();
        internal readonly Module.LzmaDecoder.LiteralDecoderSet LiteralDecoder = new Module.LzmaDecoder.LiteralDecoderSet();
        internal readonly Module.OutWindow Window = new Module.OutWindow();
        internal readonly Module.BitModel[] PosDecoders = new Module.BitModel[114];
        internal readonly Module.BitTree[] PosSlotDecoders = new Module.BitTree[4];
        internal readonly Module.RangeDecoder RangeCoder = new Module.RangeDecoder();
        internal readonly Module.LzmaDecoder.LenDecoder RepLenDecoder = new Module.LzmaDecoder.LenDecoder();
        internal Module.BitTree AlignDecoder = new Module.BitTree(4);
        internal LzmaDecoder()
        {
            // Starts at the all-ones size, so the first SetDictionarySize call with any other
            // value allocates the window.
            this.DictionarySize = 4294967295u;
            for (int i = 0; i < 4L; i++)
            {
                // One 6-bit position-slot tree per length class from GetLenToPosState, giving
                // slots 0 to 63.
                this.PosSlotDecoders[i] = new Module.BitTree(6);
            }
        }
        internal void SetDictionarySize(uint dictionarySize)
        {
            if (this.DictionarySize != dictionarySize)
            {
                this.DictionarySize = dictionarySize;
                // The window size is at least one byte and the buffer at least 4096 bytes; a
                // 65536-byte dictionary gives 65536 for both.
                this.WindowSize = System.Math.Max(this.DictionarySize, 1u);
                uint bufferSize = System.Math.Max(this.WindowSize, 4096u);
                this.Window.Create(bufferSize);
            }
        }
        internal void SetLiteralProperties(int posBits, int contextBits)
        {
            this.LiteralDecoder.Configure(posBits, contextBits);
        }
        internal void SetPosBitsProperties(int posBits)
        {
            // posBits 2 gives 4 position states and PosMask 3, so the low two bits of the output
            // position pick the length trees and the IsMatch slot.
            uint numPosStates = 1u << posBits;
            this.MatchLenDecoder.Create(numPosStates);
            this.RepLenDecoder.Create(numPosStates);
            this.PosMask = numPosStates - 1u;
        }
        internal void Init(Stream inStream, Stream outStream)
        {
            // Needs SetDecoderProperties first: SetStream flushes and clears the window buffer,
            // and LiteralDecoder.Reset walks the coders that Configure allocates.
            this.RangeCoder.Init(inStream);
            this.Window.SetStream(outStream, this.KeepWindow);
            uint i = 0u;
            for (; i < 12u; i += 1u)
            {
                // Resets only the position states that PosMask uses; the rest of each 16-slot row
                // is never read.
                for (uint j = 0u; j <= this.PosMask; j += 1u)
                {
                    uint index = (i << 4) + j;
                    this.IsMatch[(int) index].Reset();
                    this.IsRep0Long[(int) index].Reset();
                }
                this.IsRep[(int) i].Reset();
                this.IsRepG0[(int) i].Reset();
                this.IsRepG1[(int) i].Reset();
                this.IsRepG2[(int) i].Reset();
            }
            this.LiteralDecoder.Reset();
            i = 0u;
            for (; i < 4u; i += 1u)
            {
                this.PosSlotDecoders[(int) i].Init();
            }
            i = 0u;
            for (; i < 114u; i += 1u)
            {
                this.PosDecoders[(int) i].Reset();
            }
            this.MatchLenDecoder.Init();
            this.RepLenDecoder.Init();
            this.AlignDecoder.Init();
        }
        /// <summary>
        /// Decodes until outSize bytes have been produced or the distance 0xFFFFFFFF appears, then
        /// flushes the window and drops both streams. rep0 to rep3 hold the last four match
        /// distances, where a value of 0 refers to the byte just written.
        /// </summary>
        internal void Code(Stream inStream, Stream outStream, long inSize, long outSize)
        {
            this.Init(inStream, outStream);
            Module.CoderState state = default(Module.CoderState);
            state.Init();
            uint rep0 = 0u;
            uint rep1 = 0u;
            uint rep2 = 0u;
            uint rep3 = 0u;
            ulong nowPos = 0uL;
            ulong outSize64 = (ulong) outSize;
            // The first byte has no earlier byte, so it is always decoded as a literal. Its
            // IsMatch bit is read only to keep the range decoder in step, and the literal uses
            // position 0 and previous byte 0.
            if (nowPos < outSize64)
            {
                this.IsMatch[(int) state.State << 4].DecodeBit(this.RangeCoder);
                state.UpdateLiteral();
                byte firstByte = this.LiteralDecoder.DecodeLiteral(this.RangeCoder, 0u, 0);
                this.Window.PutByte(firstByte);
                nowPos += 1uL;
            }
            while (nowPos < outSize64)
            {
                uint posState = (uint) nowPos & this.PosMask;
                // Bit 0 means a literal. When the state is 7 or above, the literal is decoded
                // against the byte at distance rep0.
                if (this.IsMatch[((int) state.State << 4) + (int) posState].DecodeBit(this.RangeCoder) == 0u)
                {
                    byte current;
                    byte prevByte = this.Window.GetByte(0u);
                    if (state.IsLiteral())
                    {
                        current = this.LiteralDecoder.DecodeLiteral(this.RangeCoder, (uint) nowPos, prevByte);
                    }
                    else
                    {
                        current = this.LiteralDecoder.DecodeMatchedLiteral(this.RangeCoder, (uint) nowPos, prevByte, this.Window.GetByte(rep0));
                    }
                    this.Window.PutByte(current);
                    state.UpdateLiteral();
                    nowPos += 1uL;
                }
                else
                {
                    uint len;
                    if (this.IsRep[(int) state.State].DecodeBit(this.RangeCoder) == 1u)
                    {
                        if (this.IsRepG0[(int) state.State].DecodeBit(this.RangeCoder) == 0u)
                        {
                            // A 0 here is a short rep: one byte copied from distance rep0, with no
                            // length to decode.
                            if (this.IsRep0Long[((int) state.State << 4) + (int) posState].DecodeBit(this.RangeCoder) == 0u)
                            {
                                state.UpdateShortRep();
                                this.Window.PutByte(this.Window.GetByte(rep0));
                                nowPos += 1uL;
                                continue;
                            }
                        }
                        else
                        {
                            // Picks rep1, rep2 or rep3, moves it to the front and shifts the ones
                            // ahead of it down by one. Choosing rep2 from (a, b, c, d) leaves (c,
                            // a, b, d).
                            uint distance;
                            if (this.IsRepG1[(int) state.State].DecodeBit(this.RangeCoder) == 0u)
                            {
                                distance = rep1;
                            }
                            else
                            {
                                if (this.IsRepG2[(int) state.State].DecodeBit(this.RangeCoder) == 0u)
                                {
                                    distance = rep2;
                                }
                                else
                                {
                                    distance = rep3;
                                    rep3 = rep2;
                                }
                                rep2 = rep1;
                            }
                            rep1 = rep0;
                            rep0 = distance;
                        }
                        // The length trees return 0 to 271 and the shortest match is 2 bytes, so
                        // lengths run from 2 to 273.
                        len = this.RepLenDecoder.Decode(this.RangeCoder, posState) + 2u;
                        state.UpdateRep();
                    }
                    else
                    {
                        // A new match pushes the oldest distance out before rep0 is replaced
                        // below.
                        rep3 = rep2;
                        rep2 = rep1;
                        rep1 = rep0;
                        len = 2u + this.MatchLenDecoder.Decode(this.RangeCoder, posState);
                        state.UpdateMatch();
                        // The length class (lengths 2, 3, 4, and 5 or more) selects which slot
                        // tree decodes the distance's slot.
                        uint posSlot = this.PosSlotDecoders[(int) Module.LzmaDecoder.GetLenToPosState(len)].Decode(this.RangeCoder);
                        if (posSlot >= 4u)
                        {
                            // Slots 4 and up give the top two bits of the distance and the count
                            // of bits below them. For slot 9, numDirectBits is 3 and the base is
                            // (2 | 1) << 3 = 24, so distances run 24 to 31. The three low bits
                            // come from PosDecoders with startIndex 24 - 9 - 1 = 14, whose first
                            // node is 15.
                            int numDirectBits = ((int) posSlot >> 1) - 1;
                            rep0 = (2u | (posSlot & 1u)) << numDirectBits;
                            if (posSlot < 14u)
                            {
                                rep0 += Module.BitTree.DecodeReverseArray(this.PosDecoders, rep0 - posSlot - 1u, this.RangeCoder, numDirectBits);
                            }
                            else
                            {
                                // Slots 14 and up read all but the low four bits at even odds, and
                                // the low four bits through AlignDecoder. For slot 20 the base is
                                // 2 << 9 = 1024, then five direct bits shifted left by 4, then
                                // four align bits.
                                rep0 += (this.RangeCoder.DecodeDirectBits(numDirectBits - 4) << 4);
                                rep0 += this.AlignDecoder.DecodeReverse(this.RangeCoder);
                            }
                        }
                        else
                        {
                            // Slots 0 to 3 are the distance itself.
                            rep0 = posSlot;
                        }
                    }
                    // Only the value 0xFFFFFFFF ends the loop here; any other distance goes on to
                    // CopyMatch.
                    if ((rep0 >= nowPos || rep0 >= this.WindowSize) && rep0 == 4294967295u)
                    {
                        break;
                    }
                    this.Window.CopyMatch(rep0, len);
                    // nowPos can pass outSize when the last match is longer than the bytes still
                    // wanted.
                    nowPos += len;
                }
            }
            this.Window.Flush();
            this.Window.Release();
            this.RangeCoder.Release();
        }
        /// <summary>
        /// Byte 0 packs (posBits × 5 + literal posBits) × 9 + contextBits, and bytes 1 to 4 hold
        /// the dictionary size, little-endian. For byte 0x5D = 93: contextBits is 3, the remainder
        /// is 10, literal posBits is 0 and posBits is 2.
        /// </summary>
        internal void SetDecoderProperties(byte[] properties)
        {
            int contextBits = properties[0] % 9;
            int remainder = properties[0] / 9;
            int posBitsLiteral = remainder % 5;
            int posBits = remainder / 5;
            uint dictionarySize = 0u;
            for (int i = 0; i < 4; i++)
            {
                dictionarySize += (uint) properties[1 + i] << i * 8;
            }
            this.SetDictionarySize(dictionarySize);
            this.SetLiteralProperties(posBitsLiteral, contextBits);
            this.SetPosBitsProperties(posBits);
        }
        /// <summary>
        /// Maps a match length to one of four classes: 2 gives 0, 3 gives 1, 4 gives 2, and 5 or
        /// more gives 3.
        /// </summary>
        internal static uint GetLenToPosState(uint len)
        {
            len -= 2u;
            if (len < 4u)
            {
                return len;
            }
            return 3u;
        }
        /// <summary>
        /// Choice 0 selects a 3-bit low tree per position state (lengths 0 to 7). Otherwise Choice2
        /// 0 selects a 3-bit mid tree (8 to 15), and Choice2 1 selects the shared 8-bit high tree
        /// (16 to 271).
        /// </summary>
        internal class LenDecoder
        {
            internal Module.BitModel Choice;
            internal Module.BitModel Choice2;
            internal uint NumPosStates;
            internal void Create(uint numPosStates)
            {
                // Builds trees only for position states added since the last call, so existing
                // trees are kept. The arrays hold 16 position states.
                for (uint posState = this.NumPosStates; posState < numPosStates; posState += 1u)
                {
                    this.LowCoders[(int) posState] = new Module.BitTree(3);
                    this.MidCoders[(int) posState] = new Module.BitTree(3);
                }
                this.NumPosStates = numPosStates;
            }
            internal void Init()
            {
                this.Choice.Reset();
                for (uint posState = 0u; posState < this.NumPosStates; posState++)
                {
                    this.LowCoders[(int) posState].Init();
                    this.MidCoders[(int) posState].Init();
                }
                this.Choice2.Reset();
                this.HighCoder.Init();
            }
            internal uint Decode(Module.RangeDecoder decoder, uint posState)
            {
                if (this.Choice.DecodeBit(decoder) == 0u)
                {
                    return this.LowCoders[(int) posState].Decode(decoder);
                }
                uint symbol = 8u;
                if (this.Choice2.DecodeBit(decoder) == 0u)
                {
                    symbol += this.MidCoders[(int) posState].Decode(decoder);
                }
                else
                {
                    symbol += 8u;
                    symbol += this.HighCoder.Decode(decoder);
                }
                return symbol;
            }
            internal readonly Module.BitTree[] LowCoders = new Module.BitTree[16];
            internal readonly Module.BitTree[] MidCoders = new Module.BitTree[16];
            internal Module.BitTree HighCoder = new Module.BitTree(8);
        }
        /// <summary>
        /// Coders are chosen by the low PosBits bits of the position and the top ContextBits bits
        /// of the previous byte, with 1 &lt;&lt; (ContextBits + PosBits) coders in all.
        /// </summary>
        internal class LiteralDecoderSet
        {
            internal Module.LzmaDecoder.LiteralDecoderSet.LiteralCoder[] Coders;
            internal int PosBits;
            internal int ContextBits;
            internal uint PosMask;
            internal void Configure(int posBits, int contextBits)
            {
                // The same settings as before keep the existing coders. Any change reallocates
                // them, and Reset must run afterwards.
                if (this.Coders != null && this.ContextBits == contextBits && this.PosBits == posBits)
                {
                    return;
                }
                this.PosBits = posBits;
                this.PosMask = (1u << posBits) - 1u;
                this.ContextBits = contextBits;
                uint numStates = 1u << (this.ContextBits + this.PosBits);
                this.Coders = new Module.LzmaDecoder.LiteralDecoderSet.LiteralCoder[(int) numStates];
                for (uint i = 0u; i < numStates; i++)
                {
                    this.Coders[(int) i].Create();
                }
            }
            internal void Reset()
            {
                for (uint numStates = 1u << (this.ContextBits + this.PosBits), i = 0u; i < numStates; i++)
                {
                    this.Coders[(int) i].Reset();
                }
            }
            internal uint GetCoderIndex(uint pos, byte prevByte)
            {
                // With ContextBits 3 and PosBits 0, a previous byte of 0xE5 gives 0xE5 >> 5 = 7,
                // which selects coder 7.
                return ((pos & this.PosMask) << this.ContextBits) + (uint) (prevByte >> 8 - this.ContextBits);
            }
            internal byte DecodeLiteral(Module.RangeDecoder decoder, uint pos, byte prevByte)
            {
                return this.Coders[(int) this.GetCoderIndex(pos, prevByte)].DecodeNormal(decoder);
            }
            internal byte DecodeMatchedLiteral(Module.RangeDecoder decoder, uint pos, byte prevByte, byte matchByte)
            {
                return this.Coders[(int) this.GetCoderIndex(pos, prevByte)].DecodeMatched(decoder, matchByte);
            }
            /// <summary>
            /// Holds 768 probabilities. Slots 1 to 255 serve the plain bit tree, and the blocks
            /// from 256 and from 512 serve bits decoded while the match byte's bit is 0 or 1.
            /// </summary>
            internal struct LiteralCoder
            {
                internal Module.BitModel[] Probs;
                internal void Create()
                {
                    this.Probs = new Module.BitModel[768];
                }
                internal void Reset()
                {
                    for (int i = 0; i < 768; i++)
                    {
                        this.Probs[i].Reset();
                    }
                }
                internal byte DecodeNormal(Module.RangeDecoder decoder)
                {
                    uint symbol = 1u;
                    do
                    {
                        // Decodes eight bits most significant first. The loop ends when the
                        // leading 1 reaches bit 8, and the byte cast drops it.
                        symbol = symbol << 1 | this.Probs[(int) symbol].DecodeBit(decoder);
                    }
                    while (symbol < 256u);
                    return (byte) symbol;
                }
                internal byte DecodeMatched(Module.RangeDecoder decoder, byte matchByte)
                {
                    uint symbol = 1u;
                    do
                    {
                        // Follows the match byte bit by bit with separate probabilities while the
                        // decoded bits agree with it. At the first difference it finishes the byte
                        // with the plain tree.
                        uint matchBit = (uint) (matchByte >> 7 & 1);
                        matchByte <<= 1;
                        uint bit = this.Probs[(1 + (int) matchBit << 8) + (int) symbol].DecodeBit(decoder);
                        symbol = symbol << 1 | bit;
                        if (matchBit != bit)
                        {
                            while (symbol < 256u)
                            {
                                symbol = symbol << 1 | this.Probs[(int) symbol].DecodeBit(decoder);
                            }
                            break;
                        }
                    }
                    while (symbol < 256u);
                    return (byte) symbol;
                }
            }
        }
    }
    /// <summary>
    /// Circular output buffer. Pos is the next write slot and StreamPos is the first byte not yet
    /// written to Stream.
    /// </summary>
    internal class OutWindow
    {
        internal byte[] Buffer;
        internal uint Pos;
        internal Stream Stream;
        internal uint StreamPos;
        internal uint BufferSize;
        internal void Create(uint bufferSize)
        {
            // Reallocates only when the size changes, but always rewinds both positions.
            if (this.BufferSize != bufferSize)
            {
                this.Buffer = new byte[(int) bufferSize];
            }
            this.BufferSize = bufferSize;
            this.Pos = 0u;
            this.StreamPos = 0u;
        }
        internal void SetStream(Stream stream, bool keepWindow)
        {
            // Release flushes the old stream and zeroes the buffer, so Buffer must already exist.
            // With keepWindow set, the positions are kept.
            this.Release();
            this.Stream = stream;
            if (keepWindow)
            {
                return;
            }
            this.StreamPos = 0u;
            this.Pos = 0u;
        }
        internal void Release()
        {
            this.Flush();
            this.Stream = null;
            System.Buffer.BlockCopy(new byte[this.Buffer.Length], 0, this.Buffer, 0, this.Buffer.Length);
        }
        internal void Flush()
        {
            // Writes the bytes between StreamPos and Pos. Pos wraps to 0 only here, once it has
            // reached the end of the buffer.
            uint size = this.Pos - this.StreamPos;
            if (size == 0u)
            {
                return;
            }
            this.Stream.Write(this.Buffer, (int) this.StreamPos, (int) size);
            if (this.Pos >= this.BufferSize)
            {
                this.Pos = 0u;
            }
            this.StreamPos = this.Pos;
        }
        internal void CopyMatch(uint distance, uint len)
        {
            // Uses the same wrap as GetByte. Copying byte by byte lets a match overlap the bytes
            // it writes: distance 0 with length 4 repeats the last byte four times.
            uint pos = this.Pos - distance - 1u;
            if (pos >= this.BufferSize)
            {
                pos += this.BufferSize;
            }
            for (; len > 0u; len -= 1u)
            {
                if (pos >= this.BufferSize)
                {
                    pos = 0u;
                }
                this.Buffer[(int) (this.Pos++)] = this.Buffer[(int) (pos++)];
                if (this.Pos >= this.BufferSize)
                {
                    this.Flush();
                }
            }
        }
        internal void PutByte(byte value)
        {
            this.Buffer[(int) (this.Pos++)] = value;
            if (this.Pos >= this.BufferSize)
            {
                this.Flush();
            }
        }
        internal byte GetByte(uint distance)
        {
            // Unsigned underflow wraps, and adding BufferSize brings the index back into range.
            // With BufferSize 4096, Pos 2 and distance 5, 2 - 6 gives 0xFFFFFFFC, which then
            // becomes 4092.
            uint pos = this.Pos - distance - 1u;
            if (pos >= this.BufferSize)
            {
                pos += this.BufferSize;
            }
            return this.Buffer[(int) (pos)];
        }
    }
    /// <summary>
    /// One of 12 states. Values 0 to 6 count as literal for IsLiteral; 7 to 11 are set by a match,
    /// rep or short rep.
    /// </summary>
    internal struct CoderState
    {
        internal uint State;
        internal void Init()
        {
            this.State = 0u;
        }
        internal void UpdateLiteral()
        {
            // After a literal, states 0 to 3 become 0, states 4 to 9 drop by 3, and states 10 and
            // 11 drop by 6, so state 10 becomes 4.
            if (this.State < 4u)
            {
                this.State = 0u;
                return;
            }
            if (this.State < 10u)
            {
                this.State -= 3u;
                return;
            }
            this.State -= 6u;
        }
        internal void UpdateMatch()
        {
            this.State = (uint) ((this.State < 7u) ? 7 : 10);
        }
        internal void UpdateRep()
        {
            this.State = (uint) ((this.State < 7u) ? 8 : 11);
        }
        internal void UpdateShortRep()
        {
            this.State = (uint) ((this.State < 7u) ? 9 : 11);
        }
        internal bool IsLiteral()
        {
            return this.State < 7u;
        }
    }
}
