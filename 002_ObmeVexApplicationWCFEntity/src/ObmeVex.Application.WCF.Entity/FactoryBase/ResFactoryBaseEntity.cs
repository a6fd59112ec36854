/*
 * Response bundling the factory's lookup lists: channels, categories, gold types, tags, counters
 * and main stones.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryBaseEntity
    {
        /// <summary>
        /// All six lists start null, so callers assign each before use.
        /// </summary>
        public static ResFactoryBaseEntity GetEntity()
        {
            return new ResFactoryBaseEntity();
        }
        
        public List<channel> channel { get; set; }
        public List<category> category { get; set; }
        public List<goldType> goldType { get; set; }
        public List<tag>  tag { get; set; }

        public List<counter> counter { get; set; }

        public List<mainStone> mainStone { get; set; }
    }
}
