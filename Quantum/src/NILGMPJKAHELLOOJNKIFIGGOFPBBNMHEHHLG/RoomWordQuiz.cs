/*
 * Runs one room quiz: an id, the current question and a list of options, each pairing its text
 * with a list of user ids that chose it. StartQuestion clears every option's voters, marks the
 * quiz active and builds a message carrying the question. AddAnswer records a user under the
 * matching option only while the quiz is active, then builds a message with the user, the answer
 * and every option's tally. EndQuestion marks the quiz inactive and builds a message with the id
 * and the final tallies. Options must be added before StartQuestion for answers to match anything,
 * and each method returns its message without sending it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG
{
    public partial class RoomWordQuiz
    {
        public int Id;

        public string Question;
        public List<PBNCAALKNBPEIBBBDGIAMPPPLKNBCKEMBNGC> Options;

        /// <summary>
        /// Gates AddAnswer: StartQuestion sets it and EndQuestion clears it.
        /// </summary>
        public bool IsActive;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomWordQuiz(int id)
        {
            InitializeRuntime();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.IsActive = false;
            this.Id = id;
            // Starting with an empty question and option list means serializing a fresh quiz
            // writes a count of 0 and no pairs.
            this.Question = string.Empty;
            this.Options = new List<PBNCAALKNBPEIBBBDGIAMPPPLKNBCKEMBNGC>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOption(string text)
        {
            Options.Add(new PBNCAALKNBPEIBBBDGIAMPPPLKNBCKEMBNGC(text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SerializeOptions(ref DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH message)
        {
            // Writes the count, then a text and voter-count pair per option; options "A" with 3
            // voters and "B" with none write 2, "A", 3, "B", 0.
            AppendInt(message, Options.Count);
            foreach (var option in Options)
            {
                AppendString(message, option.EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP);
                AppendInt(message, GetCount(option.KHGAJOLBDBHEGBFJGLEFPAHONFLALPLONANL));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH StartQuestion(string question)
        {
            // Only the voter lists are cleared, so tallies from an earlier question don't carry
            // over while the options themselves stay.
            foreach (var option in Options)
            {
                option.KHGAJOLBDBHEGBFJGLEFPAHONFLALPLONANL.Clear();
            }
            IsActive = true;
            Question = question;

            // The values follow the message code in a fixed sequence, so changing their order or
            // count changes the message layout.
            DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH y = new DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.C3);
            y.WriteString("");
            AppendInt(y, 0);
            y.WriteInteger(0);
            AppendInt(y, 1);
            y.WriteInteger(Id);
            y.WriteInteger(120);
            AppendInt(y, 3);
            y.WriteString(question);
            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH AddAnswer(string answer, int userId)
        {
            // A rejected answer still gets a reply message, so the caller receives the current
            // tallies either way.
            if (IsActive && userId != -1)
            {
                foreach (var option in Options)
                {
                    // The comparison is exact and case-sensitive, and the break below means only
                    // the first option with matching text is counted.
                    if (NotEqual(answer, option.EFLHELGDCNFHCKJCDBFKADLCOMAANKJINGPP))
                        continue;

                    // The Contains check counts a user once per option, but answering "A" and then
                    // "B" leaves that user listed under both.
                    if (!option.KHGAJOLBDBHEGBFJGLEFPAHONFLALPLONANL.Contains(userId))
                        option.KHGAJOLBDBHEGBFJGLEFPAHONFLALPLONANL.Add(userId);
                    break;
                }
            }

            var o = new DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.C1);
            o.WriteInteger(userId);
            o.WriteString(answer);
            SerializeOptions(ref o);
            return o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH EndQuestion()
        {
            // Clearing the flag first stops later answers from changing the tallies, which stay
            // readable until the next StartQuestion.
            IsActive = false;
            var e = new DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH(DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.C57);
            AppendInt(e, Id);
            SerializeOptions(ref e);
            return e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendInt(object message, int value)
        {
            // The cast throws InvalidCastException when the argument isn't that message type.
            var o = (DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)message;
            o.WriteInteger(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendString(object message, object value)
        {
            var o = (DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)message;
            o.WriteString((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object list)
        {
            var o = (System.Collections.Generic.List<int>)list;
            return o.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }
    }  
}
