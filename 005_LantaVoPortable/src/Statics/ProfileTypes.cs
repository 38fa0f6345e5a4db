 /*
  * String constants naming the two profile types, partial and enrolled.
  */
 namespace LantaVo.Portable.Statics
{
   public static class ProfileTypes
   {
       public const string PARTIAL = "PARTIAL";
       public const string ENROLLED = "ENROLLED";
   }
}
