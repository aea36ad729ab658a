/*
 * Converts between numeric wired ids and WiredBoxType values, and reports which wired items are
 * blocked because a repeater is missing. FromWiredId and GetWiredId are separate lookups rather
 * than inverses. FromWiredId turns an incoming id into a type. GetWiredId returns a small code
 * that many types share, so a round trip does not give back the starting number. The two Contains
 * methods take items that expose NeedsRepeater, IsRepeater and a base item's SpriteId, and return
 * lists of sprite ids; an empty list means nothing was flagged. All members are static, hold no
 * shared state, and may be called in any order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using Encoding = System.Text.Encoding;
using AStar;
using Fleck;
using log4net;
using MySqlConnector;
using Newtonsoft.Json;

namespace Emulator
{
    /// <summary>
    /// Stateless helper; every method is marked NoInlining, so the JIT compiles each one as a
    /// separate call instead of copying its body into the caller.
    /// </summary>
    static class WiredBoxTypeUtility
    {
        /// <summary>
        /// Looks up an id in a fixed switch. Ids with no case return the enum value 0: anything
        /// below 1, 15 through 20, 63, and anything above 92. Ids 37 and 45 both give
        /// EffectMoveFurniToNearestUser, so the mapping is not one-to-one. Callers cannot tell an
        /// unknown id from a real id whose type has the value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WiredBoxType FromWiredId(int e)
        {
            // Gaps in the id range, such as between 14 and 21, fall through to the zero return
            // below. They do not raise an error.
            switch(e)
            {
                case 1: return WiredBoxType.TriggerUserSays ;
                case 2: return WiredBoxType.TriggerStateChanges ;
                case 3: return WiredBoxType.TriggerRepeat ;
                case 4: return WiredBoxType.TriggerRoomEnter ;
                case 5: return WiredBoxType.EffectShowMessage ;
                case 6: return WiredBoxType.EffectTeleportToFurni ;
                case 7: return WiredBoxType.EffectTeleportTriggerer ;
                case 8: return WiredBoxType.TriggerWalkOnFurni ;
                case 9: return WiredBoxType.TriggerWalkOffFurni ;
                case 10: return WiredBoxType.EffectKickUser ;
                case 11: return WiredBoxType.ConditionFurniHasUsers ;
                case 12: return WiredBoxType.ConditionFurniHasFurni ;
                case 13: return WiredBoxType.ConditionTriggererOnFurni ;
                case 14: return WiredBoxType.EffectMatchPosition ;

                case 21: return WiredBoxType.ConditionIsGroupMember ;
                case 22: return WiredBoxType.ConditionIsNotGroupMember ;
                case 23: return WiredBoxType.ConditionTriggererNotOnFurni ;
                case 24: return WiredBoxType.ConditionFurniHasNoUsers ;
                case 25: return WiredBoxType.ConditionIsWearingBadge ;
                case 26: return WiredBoxType.ConditionIsWearingFX ;
                
                case 27: return WiredBoxType.ConditionIsNotWearingBadge ;
                case 28: return WiredBoxType.ConditionIsNotWearingFX ;
                case 29: return WiredBoxType.ConditionMatchStateAndPosition ;
                case 30: return WiredBoxType.ConditionUserCountInRoom ;
                case 31: return WiredBoxType.ConditionUserCountNotInRoom ;
                case 32: return WiredBoxType.EffectMoveFurni ;
                case 33: return WiredBoxType.ConditionFurniHasNoFurni ;
                case 34: return WiredBoxType.ConditionFurniTypeMatches ;
                case 35: return WiredBoxType.ConditionFurniTypeDoesNotMatch ;
                case 36: return WiredBoxType.ConditionDontMatchStateAndPosition ;
                case 37: return WiredBoxType.EffectMoveFurniToNearestUser ;
                case 38: return WiredBoxType.EffectMoveFurniFromNearestUser ;
                case 39: return WiredBoxType.EffectMuteTriggerer ;
                case 40: return WiredBoxType.EffectGiveReward ;
                case 41: return WiredBoxType.AddonRandomEffect ;

                case 42: return WiredBoxType.TriggerGameStarts ;
                case 43: return WiredBoxType.TriggerGameEnds ;
                case 44: return WiredBoxType.TriggerLongRepeat ;
                // Same result as id 37. Converting either number gives the same type, so the type
                // alone cannot recover which id came in.
                case 45: return WiredBoxType.EffectMoveFurniToNearestUser ;
                case 46: return WiredBoxType.EffectExecuteWiredStacks ;
                case 47: return WiredBoxType.EffectBotTeleport ;
                case 48: return WiredBoxType.EffectBotChangesClothes ;
                case 49: return WiredBoxType.EffectBotMovesToFurni ;
                case 50: return WiredBoxType.EffectBotCommunicatesToAll ;
                case 51: return WiredBoxType.EffectBotCommunicatesToUser ;
                case 52: return WiredBoxType.EffectBotFollowsUser ;
                case 53: return WiredBoxType.EffectBotGivesHandItem ;
                case 54: return WiredBoxType.ConditionActorHasHandItem ;
                case 55: return WiredBoxType.ConditionActorIsInTeam ;
                case 56: return WiredBoxType.TriggerScoreAchieved ;
                case 57: return WiredBoxType.TriggerUserFurniCollision ;
                case 58: return WiredBoxType.EffectToggleFurniState ;
                case 59: return WiredBoxType.EffectShowRoomMessage ;
                case 60: return WiredBoxType.EffectShowBubble ;
                case 61: return WiredBoxType.EffectShowStaffMessage ;
                case 62: return WiredBoxType.TriggerBotReachedFurni ;
                
                case 64: return WiredBoxType.EffectTimerReset ;
                case 65: return WiredBoxType.EffectGiveScore ;
                case 66: return WiredBoxType.EffectGiveEffect ;
                case 67: return WiredBoxType.EffectGiveBadge ;
                
                case 68: return WiredBoxType.EffectGiveHandItem ;
                case 69: return WiredBoxType.ConditionUserHasRank ;
                case 70: return WiredBoxType.EffectSendAlert ;
                case 71: return WiredBoxType.EffectGiveScoreToTeam ;
                case 72: return WiredBoxType.ConditionDateRange ;
                case 73: return WiredBoxType.ConditionMatchFurniState ;
                case 74: return WiredBoxType.ConditionActorIsNotInTeam ;
                case 75: return WiredBoxType.TriggerAtGivenTime ;
                case 76: return WiredBoxType.EffectChaseUser ;
                case 77: return WiredBoxType.EffectSendNotification ;
                case 78: return WiredBoxType.TriggerGameTimerEnds ;
                case 79: return WiredBoxType.ConditionActorHasNoHandItem ;
                
                case 80: return WiredBoxType.AddonUnseenEffect ;
                case 81: return WiredBoxType.EffectWhisperToUser ;
                case 82: return WiredBoxType.EffectMoveAndRotate ;
                case 83: return WiredBoxType.EffectShowWhisper ;
                case 84: return WiredBoxType.TriggerPeriodicallyShort ;
                case 85: return WiredBoxType.EffectGiveUserScore ;
                case 86: return WiredBoxType.EffectMoveFurniAway ;
                case 87: return WiredBoxType.EffectMoveFurniToFurni ;
                case 88: return WiredBoxType.EffectMatchFurniState ;
                case 89: return WiredBoxType.EffectShowGlobalMessage ;
                case 90: return WiredBoxType.TriggerUserClicksFurni ;
                case 91: return WiredBoxType.TriggerUserClicksUser ;
                case 92: return WiredBoxType.TriggerBotReachedAvatar ;
            }
            // Casts the literal 0 to WiredBoxType. This is the fallback for every id that no case
            // handles.
            return 0;
        }
        /// <summary>
        /// Returns a grouped code for a type, not the id that FromWiredId accepts. For example,
        /// FromWiredId(1) gives TriggerUserSays, but GetWiredId(TriggerUserSays) returns 0. Several
        /// unrelated types share a code, such as TriggerRoomEnter and EffectKickUser, which both
        /// give 7. The number therefore picks a group of behaviour, not a single type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetWiredId(WiredBoxType e)
        {
            switch(e)
            {
                // The explicit 0 group. Its result is identical to the default branch, so a 0 does
                // not show whether a type was listed here.
                case WiredBoxType.TriggerUserSays :
                case WiredBoxType.EffectToggleFurniState :
                case WiredBoxType.ConditionMatchStateAndPosition :
                case WiredBoxType.ConditionMatchFurniState : 
                    return 0;
                case WiredBoxType.TriggerWalkOnFurni :
                case WiredBoxType.TriggerWalkOffFurni :
                case WiredBoxType.TriggerAtGivenTime :
                case WiredBoxType.EffectTimerReset : 
                case WiredBoxType.ConditionFurniHasUsers : 
                case WiredBoxType.ConditionTriggererOnFurni :
                case WiredBoxType.TriggerUserClicksFurni :
                case WiredBoxType.TriggerUserClicksUser :
                    return 1;
                case WiredBoxType.EffectMatchPosition :
                case WiredBoxType.EffectMatchFurniState : 
                    return 3;
                case WiredBoxType.TriggerStateChanges :
                case WiredBoxType.EffectMoveFurni :
                case WiredBoxType.EffectMoveFurniToFurni : 
                    return 4;
                case WiredBoxType.ConditionUserCountInRoom :
                case WiredBoxType.TriggerPeriodicallyShort : 
                    return 5;
                case WiredBoxType.TriggerRepeat :
                case WiredBoxType.EffectGiveUserScore :
                case WiredBoxType.EffectGiveScore :
                case WiredBoxType.ConditionActorIsInTeam : 
                case WiredBoxType.ConditionActorIsNotInTeam : 
                    return 6;
                case WiredBoxType.TriggerRoomEnter :
                case WiredBoxType.EffectShowWhisper :
                case WiredBoxType.EffectShowMessage : 
                case WiredBoxType.EffectShowGlobalMessage :
                case WiredBoxType.EffectKickUser :
                case WiredBoxType.EffectSendAlert : 
                case WiredBoxType.EffectSendNotification : 
                case WiredBoxType.EffectShowRoomMessage :
                case WiredBoxType.EffectShowBubble :
                case WiredBoxType.EffectShowStaffMessage :
                case WiredBoxType.EffectGiveBadge :
                case WiredBoxType.EffectGiveEffect :
                case WiredBoxType.EffectGiveHandItem :
                case WiredBoxType.EffectWhisperToUser :
                case WiredBoxType.ConditionFurniHasFurni :
                    return 7;
                case WiredBoxType.TriggerGameStarts :
                case WiredBoxType.TriggerGameEnds :
                case WiredBoxType.EffectTeleportToFurni :
                case WiredBoxType.EffectTeleportTriggerer :
                case WiredBoxType.TriggerGameTimerEnds : 
                case WiredBoxType.ConditionFurniTypeMatches : 
                    return 8;
                case WiredBoxType.TriggerScoreAchieved :
                    return 9;
                case WiredBoxType.TriggerUserFurniCollision :
                case WiredBoxType.ConditionIsGroupMember : 
                    return 10;
                case WiredBoxType.TriggerLongRepeat :
                case WiredBoxType.EffectMoveFurniToNearestUser :
                case WiredBoxType.EffectChaseUser :
                case WiredBoxType.ConditionIsWearingBadge :
                    return 11;
                case WiredBoxType.TriggerBotReachedFurni :
                case WiredBoxType.EffectMoveFurniAway :
                case WiredBoxType.EffectMoveFurniFromNearestUser :
                case WiredBoxType.ConditionIsWearingFX :
                    return 12;
                case WiredBoxType.TriggerBotReachedAvatar :
                case WiredBoxType.EffectMoveAndRotate :
                    return 13;
                case WiredBoxType.EffectGiveScoreToTeam :
                case WiredBoxType.ConditionFurniHasNoUsers : 
                    return 14;
                case WiredBoxType.ConditionTriggererNotOnFurni :
                    return 15;
                case WiredBoxType.ConditionUserCountNotInRoom :
                    return 16;
                case WiredBoxType.EffectGiveReward :
                    return 17;
                case WiredBoxType.EffectExecuteWiredStacks :
                case WiredBoxType.ConditionDontMatchStateAndPosition : 
                    return 18;
                case WiredBoxType.ConditionFurniTypeDoesNotMatch :
                    return 19;
                case WiredBoxType.EffectMuteTriggerer :
                    return 20;
                case WiredBoxType.EffectBotTeleport :
                case WiredBoxType.ConditionIsNotGroupMember :
                    return 21;
                case WiredBoxType.EffectBotMovesToFurni :
                case WiredBoxType.ConditionIsNotWearingBadge :
                case WiredBoxType.ConditionUserHasRank : 
                    return 22;
                case WiredBoxType.EffectBotCommunicatesToAll :
                case WiredBoxType.ConditionIsNotWearingFX : 
                    return 23;
                case WiredBoxType.EffectBotGivesHandItem :
                case WiredBoxType.ConditionDateRange : 
                    return 24;
                case WiredBoxType.EffectBotFollowsUser :
                case WiredBoxType.ConditionActorHasHandItem : 
                case WiredBoxType.ConditionActorHasNoHandItem : 
                    return 25;
                case WiredBoxType.EffectBotChangesClothes :
                    return 26;
                case WiredBoxType.EffectBotCommunicatesToUser :
                    return 27;
                
                // Types with no case, such as ConditionFurniHasNoFurni, AddonRandomEffect and
                // AddonUnseenEffect, also come out as 0.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Lists the sprite ids of the items in e when m needs a repeater and e holds none.
        /// Otherwise it returns an empty list. The ids come from the items in e, not from m.
        /// Example: with m needing a repeater and e holding non-repeaters with sprite ids 10 and
        /// 20, the result is [10, 20]. If e is empty, or m does not need a repeater, the result is
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> ContainsBlockedTrigger(ICollection<IWiredItem> e, IWiredItem m)
        {
            List<int> o = new List<int>();
         
            // The foreach is the only statement under this if. When m needs no repeater, the loop
            // is skipped and the empty list is returned straight away.
            if(m.NeedsRepeater())
                foreach(var u in e)
                {
                    // Finding a repeater clears the ids already collected and stops at once. One
                    // repeater anywhere in e therefore produces an empty result, whatever came
                    // before it. For example, with e = [A(10), repeater, B(20)], A's 10 is added
                    // and then cleared.
                    if(u.IsRepeater())
                    {
                        o.Clear();
                        return o;
                    }
                    // Order follows the enumeration order of e. Items sharing a sprite id are
                    // added once each, so the list can hold duplicates.
                    o.Add(u.GetItem().GetBaseItem().SpriteId);
                }
            
            return o;
        }
        /// <summary>
        /// For each effect in m that needs a repeater, adds that effect's sprite id if no item in e
        /// is a repeater. Example: e has no repeater, and m holds effects with sprite ids 5 and 7
        /// that need one, plus a third that does not; the result is [5, 7]. If any item in e is a
        /// repeater, the result is empty. If m is empty, the result is also empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> ContainsBlockedEffect(ICollection<IWiredItem> e, ICollection<IWiredItem> m)
        {
            List<int> o = new List<int>();
        
            foreach (var g in m)
            {
                if (g.NeedsRepeater())
                {
                    // p starts true and is only cleared by finding a repeater. An empty e
                    // therefore leaves p true and flags the effect.
                    bool p = true;
                    // The scan of e does not depend on g, so it is repeated for each effect that
                    // needs a repeater. Its answer is the same every time.
                    foreach (var s in e)
                    {
                        if (s.IsRepeater())
                        {
                            p = false;
                            break;
                        }
                    }
                    if (p)
                    {
                        // Ids are added in m's enumeration order. Effects sharing a sprite id each
                        // add an entry, so duplicates are possible.
                        o.Add(g.GetItem().GetBaseItem().SpriteId);
                    }
                }
            }
    
            return o;
        }
        /// <summary>
        /// Returns the constant true. NoInlining keeps it a real method call rather than letting
        /// the JIT fold the constant into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
            return true;
        }
        /// <summary>
        /// Returns the constant false. Like ReturnsTrue, it stays a separate call because of
        /// NoInlining.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
            return false;
        }
    }
}
