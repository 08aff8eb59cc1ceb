// The project's two-value holder (read through First() and Second()).
namespace Jalvevan.Util {

    public class Pair<A, B> {

        private readonly A first;
        private readonly B second;

        public Pair(A first, B second) {
            this.first = first;
            this.second = second;
        }

        public A First() {
            return first;
        }

        public B Second() {
            return second;
        }
    }
}
