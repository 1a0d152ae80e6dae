/*
 * A mutable, serializable pair of integer coordinates compared by value: Equals, ==, != and
 * GetHashCode all depend only on X and Y.
 */
using System; 

namespace Welratra.Controller.Desktop.Utilities
{ 
    [Serializable] 
    public struct Point
    { 
        private int x; 
        private int y; 

        public int X 
        { 
            get { return x; } 
            set { x = value; } 
        } 

        public int Y 
        { 
            get { return y; } 
            set { y = value; } 
        } 

        public override bool Equals(object obj) 
        { 

            if (obj == null) 
            { 
                return false; 
            } 

            // Any object that is not a boxed Point compares unequal.
            if (!(obj is Point)) 
            { 
                return false; 
            } 

            return Equals((Point) obj); 
        } 

        public bool Equals(Point other) 
        { 
            if (other.X != this.X ||
                other.Y != this.Y) 
            { 
                return false;             
            } 

            return true; 
        } 

        public override int GetHashCode() 
        { 
            // XOR makes swapped coordinates collide: (1,2) and (2,1) both hash to 1^2 = 3, and
            // every (n,n) hashes to 0.
            return this.X.GetHashCode() ^ this.Y.GetHashCode();    
        } 
       
        public static bool operator ==(Point left, Point right) 
        { 
            // Each struct argument is boxed into its own object, so this test and the null test
            // below never succeed; the result always comes from Equals comparing X and Y.
            if (ReferenceEquals(left, right)) 
            { 
                return true; 
            } 

            if (((object)left == null) || ((object)right == null)) 
            { 
                return false; 
            } 

            return left.Equals(right); 
        } 

        public static bool operator !=(Point left, Point right)
        { 
            return !(left == right); 
        } 
    } 
} 
