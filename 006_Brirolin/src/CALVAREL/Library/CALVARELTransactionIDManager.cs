/*
 * Hands out transaction IDs that cycle from 1 to 9999, and tracks sequence numbers for
 * transactions spanning several messages. A multi-message transaction is registered with sequence
 * 1, advanced by GetNextSequenceNumberForMultiMsgTransaction and dropped by
 * EndMultiMsgTransaction.
 */
using System.Collections.Generic;

namespace Brirolin.CALVAREL.Library
{
    class CALVARELTransactionIDManager
    {
        int nCurrentTransID;

        Dictionary<int, int> theOngoingTransactionDictionary;


        public CALVARELTransactionIDManager()
        {
            nCurrentTransID = 1;

            theOngoingTransactionDictionary = new Dictionary<int, int>();
        }

        public int GetNextTransID()
        {
            int nReturn = nCurrentTransID;

            // Returns the value held before wrapping: at 9999 it returns 9999 and leaves 1 next.
            if (nCurrentTransID >= 9999)
            {
                nCurrentTransID = 0;
            }
            nCurrentTransID++;

            return nReturn;
        }

        public int GetCurrentTransID()
        {
            return (nCurrentTransID - 1);
        }



        public int GetNextTransIDForMultiMsgTransaction()
        {
            int nReturn = GetNextTransID();

            SetTransIDForMultiMsgTransaction(nReturn);


            return nReturn;
        }

        public int SetTransIDForMultiMsgTransaction(int nTransID)
        {
            if (theOngoingTransactionDictionary.ContainsKey(nTransID))
            {
                theOngoingTransactionDictionary.Remove(nTransID);
            }

            // Re-registering an ongoing ID restarts its sequence at 1, so the next sequence call
            // returns 2.
            theOngoingTransactionDictionary[nTransID] = 1;

            return nTransID;
        }

        public void EndMultiMsgTransaction(int TransID)
        {
            if (theOngoingTransactionDictionary.ContainsKey(TransID))
            {
                theOngoingTransactionDictionary.Remove(TransID);
            }
        }

        public int GetNextSequenceNumberForMultiMsgTransaction(int TransID)
        {
            // An ID never registered, or already ended, yields 0 and is not added.
            int nSequence = 0;

            if (theOngoingTransactionDictionary.ContainsKey(TransID))
            {
                nSequence = theOngoingTransactionDictionary[TransID];

                if (nSequence >= 9999)
                {
                    nSequence = 0;
                }
                
                theOngoingTransactionDictionary[TransID] = ++nSequence;
            }


            return nSequence;
        }
    }
}
