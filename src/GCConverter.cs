using System;

// Converter Function - takes a GC IR string as input and converts it to encoded dump in CCF
public class GCConverter
{
    public int iSeqID; //This is a global variable so that the file reader and generator (in combination) can always produce a unique sequence ID

    /// <summary>
    /// Rebuilds a full sendir command from compressed text. The second field becomes the frequency
    /// in a fixed header with module 1, connector 1, id 1, repeat 1 and offset 1. Up to four
    /// packets A to D are then read, each kept as ",on,off", and a letter A to D stands for the
    /// packet of that name. With fields 343,171,21,21,21,64B after the frequency, the output ends
    /// ",343,171,21,21,21,64,21,21". A is 343,171, B is 21,21, and "64B" closes C and repeats B.
    /// </summary>
    public string UncompressGCIR(string strInput, string gClipTerminator)
    {
        
        int byteCount;
        char[] charBuffer;
        
        string strA = "";
        string strB = "";
        string strC = "";
        string strD = "";
        string strCurrent = "sendir,1:1,1,";
        int count=0;
        int i = 0;
        bool noPacket = false;
        string strRepeatingData = "";
        
        byteCount = strInput.Length;
        charBuffer = strInput.ToCharArray(0, byteCount);
        Console.WriteLine("byteCount = " + byteCount.ToString());
        count = 0;
        
        //pull out the frequency of the IR packet
        for (count = 0; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            strRepeatingData += charBuffer[count];
            i = count + 1;
        }
        //add another comma to the data anyway
        strRepeatingData += ",";
        
        //***LEAD IN***
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            strCurrent += charBuffer[count];
            i = count + 1;
        }
        
        strCurrent += ",1,1";
        strRepeatingData = strCurrent;
        
        //There are four patterns that could possibly come up (A B C D)
        //***A B C D****
        
        //A
        count = i;
        strA = ",";
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            // Values 48 to 57 are the digits '0' to '9', and 65 to 68 are the packet letters 'A'
            // to 'D'. Any other character in a packet field is dropped.
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
                strA += charBuffer[count];
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                //This is the first cipher, so the binary representation has to start with its index.
                strA += ",";
                strRepeatingData += strA;
                noPacket = true;
            }
            i = count + 1;
        }
        strA += ",";
        
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
            {
                // Digits straight after a letter start the next literal pair, which the next
                // packet reads, as CompressGCFormat writes it with no comma.
                if (charBuffer[count - 1] > 64 && charBuffer[count - 1] < 69)
                    break;
                strA += charBuffer[count];
            }
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                // A letter closes the packet, so the packet is emitted once before the letter's
                // expansion. noPacket stops the append after the loop from writing it a second
                // time.
                if (!noPacket)
                {
                    strRepeatingData += strA;
                    noPacket = true;
                }
                strRepeatingData += strA;
            }
            i = count + 1;
        }
        if (noPacket == false)
            strRepeatingData += strA;
        else
            noPacket = false;

        //B
        strB = ",";
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
                strB += charBuffer[count];
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                strB += ",";
                strRepeatingData += strB;
                noPacket = true;
            }

            i = count + 1;
        }
        strB += ",";
        
        // Once the input is used up, the output is closed with the terminator straight away, so a
        // short code needs no C, D or lead-out.
        if (i >= byteCount)
        {
            strRepeatingData += gClipTerminator;
            return strRepeatingData;
        }

        //A again (or the last digits of B before the comma if B was the only packet after lead-in)
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
            {
                // Digits straight after a letter start the next literal pair, which the next
                // packet reads, as CompressGCFormat writes it with no comma.
                if (charBuffer[count - 1] > 64 && charBuffer[count - 1] < 69)
                    break;
                strB += charBuffer[count];
            }
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                if (!noPacket)
                {
                    //This is the first cipher called, on the IR string after the LEADIN
                    strRepeatingData += strB;
                }

                //Depending on the input letter, a different substring gets tacked onto the output
                switch (charBuffer[count])
                {
                    // Letters can only name packets already read. C or D named before their
                    // section expand to nothing, since those strings start empty.
                    case 'A':
                        strRepeatingData += strA;
                        break;
                    case 'B':
                        strRepeatingData += strB;
                        break;
                    case 'C':
                        strRepeatingData += strC;
                        break;
                    case 'D':
                        strRepeatingData += strD;
                        break;
                }
                noPacket = true;//by this line we've output the first packet string anyway, so set the flag
            }
            i = count + 1;
        }
        //For the case when B, the second packet, is the one after LEADIN. Even if it isn't, this check has "fixed" a compression bug below.
        if (noPacket == false)
            strRepeatingData += strB;
        else
            noPacket = false;
        if (i >= byteCount)
        {
            strRepeatingData += gClipTerminator;
            return strRepeatingData;
        }
        
        //**********BEGIN C**********
        strC = ",";
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
                strC += charBuffer[count];
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                strC += ",";
                strRepeatingData += strC;
                noPacket = true;
            }
            i = count + 1;
        }
        strC += ",";
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
            {
                // Digits straight after a letter start the next literal pair, which the next
                // packet reads, as CompressGCFormat writes it with no comma.
                if (charBuffer[count - 1] > 64 && charBuffer[count - 1] < 69)
                    break;
                strC += charBuffer[count];
            }
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                if (!noPacket)
                {
                    strRepeatingData += strC;
                    noPacket = true;
                }
                switch (charBuffer[count])
                {
                    case 'A':
                        strRepeatingData += strA;
                        break;
                    case 'B':
                        strRepeatingData += strB;
                        break;
                    case 'C':
                        strRepeatingData += strC;
                        break;
                    case 'D':
                        strRepeatingData += strD;
                        break;
                }
                noPacket = true;
            }
            i = count + 1;
        }
        if (noPacket == false)
            strRepeatingData += strC;
        else
            noPacket = false;
        if (i >= byteCount)
        {
            strRepeatingData += gClipTerminator;
            return strRepeatingData;
        }
        //**********BEGIN D**********
        strD = ",";
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
                strD += charBuffer[count];
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                strD += ",";
                strRepeatingData += strD;
                noPacket = true;
            }
            i = count + 1;
        }
        strD += ",";
        count = i;
        for (; count < byteCount; count++)
        {
            if (charBuffer[count] == ',')
            {
                i = count + 1;
                break;
            }
            if (charBuffer[count] > 47 && charBuffer[count] < 58)
            {
                // Digits straight after a letter start the next literal pair, which the next
                // packet reads, as CompressGCFormat writes it with no comma.
                if (charBuffer[count - 1] > 64 && charBuffer[count - 1] < 69)
                    break;
                strD += charBuffer[count];
            }
            else if (charBuffer[count] > 64 && charBuffer[count] < 69)
            {
                if (!noPacket)
                {
                    strRepeatingData += strD;
                    noPacket = true;
                }
                switch (charBuffer[count])
                {
                    case 'A':
                        strRepeatingData += strA;
                        break;
                    case 'B':
                        strRepeatingData += strB;
                        break;
                    case 'C':
                        strRepeatingData += strC;
                        break;
                    case 'D':
                        strRepeatingData += strD;
                        break;
                }
                noPacket = true;
            }
            i = count + 1;
        }
        if (noPacket == false)
            strRepeatingData += strD;
        else
            noPacket = false;
        if (i >= byteCount)
        {
            strRepeatingData += gClipTerminator;
            return strRepeatingData;
        }
        //***LEAD OUT***
        if (i < byteCount)
        {
            // Text after packet D is copied with its digits and commas kept and its letters
            // expanded. This comma separates it from the last packet.
            strRepeatingData += ",";
            count = i;

            //This loop writes any remaining data to the output string.
            for (; count < byteCount; count++)
            {
                //If it's a number, just append it to what we're outputting
                if ((charBuffer[count] > 47 && charBuffer[count] < 58) || charBuffer[count] == ',')
                {
                    // A literal pair straight after a letter has no comma to part it from the
                    // expanded packet.
                    if (count > i && charBuffer[count] != ',' && charBuffer[count - 1] > 64 && charBuffer[count - 1] < 69)
                        strRepeatingData += ",";
                    strRepeatingData += charBuffer[count];
                }

                //If it's one of the four packet characters, grab the appropriate packet and append it
                else if (charBuffer[count] > 64 && charBuffer[count] < 69)
                {
                    switch (charBuffer[count])
                    {
                        case 'A':
                            strRepeatingData += strA;
                            break;
                        case 'B':
                            strRepeatingData += strB;
                            break;
                        case 'C':
                            strRepeatingData += strC;
                            break;
                        case 'D':
                            strRepeatingData += strD;
                            break;
                     }
                }
            }
        }

        //Cap it off by tacking on the appropriate terminator.
        strRepeatingData += gClipTerminator;
        return strRepeatingData;        
    }
    
    /// <summary>
    /// Rewrites a sendir command with new module, connector, repeat count and offset, keeping the
    /// frequency in field 3 and every timing from field 6 on. "sendir,1:1,5,38000,1,1,343,171" with
    /// repeat "2" and offset "3" gives "sendir,1:1,1,38000,2,3,343,171".
    /// </summary>
    public string GCIRtoGC(string strInput, string strRepeatCount, string strMod, string strConn, string strOffset, string gClipTerminator)
    {
        string[] tokenGroup;
        string strGCData;
        string strFrequency = "";

        // Split stops at 1024 fields, and the last field then keeps its remaining commas, which
        // the rejoin below passes through unchanged.
        tokenGroup = strInput.Split(new char[] {','}, 1024);
        // The input needs at least four fields, or this index throws.
        strFrequency = tokenGroup[3];

        // The sequence id is reset to 1 on every call, so every generated command carries id 1.
        iSeqID = 1;
        
        //Assign the default values if there is no data in the field.
        if (strMod.Length < 1) strMod = "1";
        // Empty module, connector and repeat count fall back to "1". An empty offset is not
        // replaced and leaves an empty field.
        if (strConn.Length < 1) strConn = "1";
        if (strRepeatCount.Length < 1) strRepeatCount = "1";

        //Form the rest of the GC output.
        strGCData = "sendir," + strMod + ":" + strConn + "," + iSeqID.ToString() + "," + strFrequency + "," + strRepeatCount + "," + strOffset;
        for (int i = 6; i < tokenGroup.Length; i++)
            strGCData = strGCData + "," + tokenGroup[i];
        strGCData = strGCData + gClipTerminator;

        return strGCData;
    }

    /// <summary>
    /// Converts a sendir command to space-separated hex words: "0000", the frequency word, "0000",
    /// the pair count, then each timing. "sendir,1:1,1,38000,1,1,343,171" gives "0000 006D 0000
    /// 0001 0157 00AB". Bad input comes back as text starting with "Error:".
    /// </summary>
    public string GCtoCCF(string strInput)
    {
        string[] tokenGroup;
        char[] charSet = new char[] {','};
        string ccfData = "0000 ";
        int frequency = 0;
        int i;
        int tempFrequency;
        string tempFrequencyText;
        int NumReps;
        string NumRepsText;
        string HexNumReps = "0000";    

        // Beyond 1024 fields the last token keeps its commas, and int.Parse rejects it with
        // FormatException.
        tokenGroup = strInput.Split(charSet, 1024);

        // Field 5 must be present and non-empty. Fewer than six fields throws instead of returning
        // the error text.
        if (tokenGroup[5].Equals(""))
            return "Error: Error parsing data. Please try again.";  

        frequency = int.Parse(tokenGroup[3]);

        if(frequency == 0)
            return "Error: Error parsing data. Please try again.";

        // Both divisions are integer divisions. For 38000, 38000 / 100 = 380, and 41450 / 380 =
        // 109, written as 006D. A frequency from 1 to 99 makes the divisor zero and throws
        // DivideByZeroException; only exactly 0 is caught above.
        tempFrequency = 41450/ (frequency/100);
        tempFrequencyText = tempFrequency.ToString("X04");     

        // Timings are counted in on/off pairs. With an odd number of timings, the last one is
        // still written but not counted.
        NumReps = (tokenGroup.Length - 6) / 2;
        NumRepsText = NumReps.ToString("X04");

        // The second count word is always "0000", so every pair is counted in the last header
        // word.
        ccfData = ccfData + tempFrequencyText + " " + HexNumReps + " "+ NumRepsText;  
        
        for (i = 6; i < tokenGroup.Length; i++)
        {
            if(tokenGroup[i].CompareTo("")==0)
            {
                return "Error: Error parsing data. Please try again.";
            }

            tempFrequency = int.Parse(tokenGroup[i]);
            // "X04" pads to at least four hex digits; a value above 65535 gives a longer word.
            tempFrequencyText = tempFrequency.ToString("X04");
            ccfData = ccfData + " " + tempFrequencyText;
        }

        return ccfData;
    }

    /// <summary>
    /// Shortens a sendir command by naming the first four distinct on/off pairs A to D and writing
    /// each repeat of one as its letter. Timings 343,171,21,21,21,64,21,21 become
    /// ",343,171,21,21,21,64B". The offset is always 1.
    /// </summary>
    public string CompressGCFormat(string strInput, string strRepeatCount, string strMod, string strConn, string gClipTerminator)
    {
        string[] tokenGroup;
        string strGCData;
        string testString;
        string strFrequency = "";
        string[] packetPairs = {"", "", "", ""};
        string[] packetLetters = {"A", "B", "C", "D"};
        char[] charSet = new char[] {','};
        int nextToken = 0;
        int index;
        int matchedPacket;
        int leadingComma = 0;

        tokenGroup = strInput.Split(charSet, 1024);
        strFrequency = tokenGroup[3];

        iSeqID = 1;
        
        //Assign the default values if there is no data in the field.
        if (strMod.Length < 1) strMod = "1";
        if (strConn.Length < 1) strConn = "1";
        if (strRepeatCount.Length < 1) strRepeatCount = "1";

        //Form the rest of the GC output.
        strGCData = "sendir," + strMod + ":" + strConn + "," + iSeqID.ToString() + "," + strFrequency + "," + strRepeatCount + ",1";
        
        // At least one pair and an even field count are needed: six header fields plus whole
        // pairs. Otherwise a single 0000,0000 pair is written.
        if(tokenGroup.Length >= 8 && (tokenGroup.Length % 2) == 0)
        {
            for (nextToken = 6; nextToken < tokenGroup.Length; nextToken = nextToken + 2)
            {
                testString = tokenGroup[nextToken] + "," + tokenGroup[nextToken + 1];

                matchedPacket = -1;
                for (index = 0; index < 4; index++)
                {
                    if (String.Equals(testString, packetPairs[index]))
                    {
                        matchedPacket = index;
                        break;                
                    }
                }   

                // A new pair takes the first empty slot. After four distinct pairs, further new
                // pairs stay literal and are never named.
                if(matchedPacket == -1)
                {
                    for (index = 0; index < 4; index++)
                    {
                        if (packetPairs[index].Length == 0)
                        {
                            packetPairs[index] = testString; 
                            break;
                        }
                    }

                }
                
                // The first occurrence of a pair is always written in full; only later repeats
                // become letters.
                if (matchedPacket != -1)
                {
                    strGCData = strGCData + packetLetters[matchedPacket];
                    leadingComma = 1;
                }  
                else
                {
                    // A literal pair straight after a letter gets no leading comma, since the
                    // letter already separates them.
                    if(leadingComma == 0)
                        strGCData = strGCData + ","; 
                    strGCData = strGCData + testString;
                    leadingComma = 0;
                }
            }
        }
        else
            strGCData = strGCData + ",0000,0000";

        strGCData = strGCData + gClipTerminator;
        
        return strGCData;    
    } 
}
