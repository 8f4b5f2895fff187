    /// <summary>
    /// Names four symmetric ciphers, numbered 0 to 3 in declared order.
    /// </summary>
    public enum CryptoAlgorithm
    {
        DES = 0,
        Rc2,
        Rijndael,
        TripleDes
    }
