// The camera buttons: turn left, turn right, and the overhead camera ("benim").
public enum Directions { izquierda, derecha, benim }
