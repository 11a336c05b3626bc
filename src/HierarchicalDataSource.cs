/*
 * Builds fixed sample data for a two-level tree. The collection holds Family objects, and each
 * family exposes its Member children through an observable Members collection that a hierarchical
 * view can bind to as its child level.
 */
using System.Collections.ObjectModel;

namespace SilverlightApplication19
{
    /// <summary>
    /// Constructing the collection fills it at once: Simpsons with five members, then Flanders with
    /// four, kept in the order they are added.
    /// </summary>
    public class HierarchicalDataSource : ObservableCollection<Family>
    {
        public HierarchicalDataSource()
        {
            Family family1 = new Family();
            family1.Name = "Simpsons";

            Member member1 = new Member();
            member1.Name = "Homer";

            Member member2 = new Member();
            member2.Name = "Marge";

            Member member3 = new Member();
            member3.Name = "Bart";

            Member member4 = new Member();
            member4.Name = "Lisa";

            Member member5 = new Member();
            member5.Name = "Maggie";

            family1.Members.Add(member1);
            family1.Members.Add(member2);
            family1.Members.Add(member3);
            family1.Members.Add(member4);
            family1.Members.Add(member5);

            this.Add(family1);



            Family family2 = new Family();
            family2.Name = "Flanders";

            Member member6 = new Member();
            member6.Name = "Ned";

            Member member7 = new Member();
            member7.Name = "Maude";

            Member member8 = new Member();
            member8.Name = "Todd";

            Member member9 = new Member();
            member9.Name = "Rod";

            family2.Members.Add(member6);
            family2.Members.Add(member7);
            family2.Members.Add(member8);
            family2.Members.Add(member9);

            this.Add(family2);
        }
    }

    public class Family
    {
        public Family()
        {
            // Members starts as an empty collection so callers can Add without a null check,
            // though the public setter can still replace it.
            this.Members = new ObservableCollection<Member>();
        }
        public ObservableCollection<Member> Members
        {
            get;
            set;
        }

        public string Name { get; set; }
    }

    public class Member
    {
        public string Name { get; set; }
    }
}
